/*
 * Previews a batch of cheques before printing. Load chooses a cheque design: a fine-tuned
 * temporary design if one matches, otherwise the master design linked to the cheque book. It
 * places the field labels over pnlPreview using that design, then measures each preview row's
 * payee and amount in words and splits them into two lines. Those lines and a formatted amount are
 * written back to the temporary preview table in one transaction. The navigation buttons keep the
 * current position in intInc and call NavigateRecords, which reads one row by
 * CHEQUE_PRINT_PREVIEW_ID and fills the labels. NavigateRecords relies on intBlockPattern,
 * lngDateWidth, DateSep and MaxRows, which only Load sets, so it must run after Load.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Drawing;
using System.IO;

using ChequePrinting;
using ChequePrinting.Classes;


namespace ChequePrinting.FormTrn
{
    /// <summary>
    /// Preview window that lays each cheque's fields over the scanned cheque image, using positions
    /// from the stored design, and steps through the rows of the temporary preview table.
    /// </summary>
    public class TrnChequePrintPreview : System.Windows.Forms.Form
    {

        #region "Form Specific Variable Decelaration"

        private long lngSearchId;
        /// <summary>
        /// Shared query buffer that Load and NavigateRecords overwrite before each statement, so it
        /// holds only the last query built.
        /// </summary>
        private string strSQL;
        private string strQuery;
        private string strOrderBy;
        private string strCheckFields;
        private string strFilterRecords;
        private string strTempMode;

        private DMLService dmlService = new DMLService();
        private CommonService cmnService = new CommonService();
        private DateService dtService = new DateService();
        /// <summary>
        /// Instance of CP that supplies the text helpers used here: title case, comma formatting,
        /// ampersand replacement and the database path. The static settings are read through the
        /// type name CP.
        /// </summary>
        private CP ChequePrinting = new CP();
              
        /// <summary>
        /// One tooltip object shared by the four navigation buttons, whose MouseMove handlers reset
        /// its text on every move.
        /// </summary>
        private ToolTip ToolTip = new ToolTip();
        private IDataAdapter DataAdapter;
        /// <summary>
        /// Date separator removed from CHEQUE_DATE in block-pattern mode. It stays empty until Load
        /// fills it.
        /// </summary>
        private string DateSep = "";
        private DataSet dsetGridClone = new System.Data.DataSet();
        #endregion

        #region "Common Variable Declaration"
        private JAYA.VB.JVBCommon mainVB = new JAYA.VB.JVBCommon();
        string[,] strMatrix = null;
        string[] strVariables = new string[10];
        DataSet DataSet = new DataSet();
        /// <summary>
        /// Number of rows in the preview table, set near the end of Load. It stays 0 if Load
        /// returns early or fails before that point.
        /// </summary>
        int MaxRows = 0;
        /// <summary>
        /// Current preview id. The four button handlers keep it between 0 and MaxRows.
        /// </summary>
        int intInc = 1;
        /// <summary>
        /// Value 1 selects the eight-box date layout; any other value uses the single txtDate
        /// label. NavigateRecords reads it to decide how to fill the date.
        /// </summary>
        int intBlockPattern = 0;
        /// <summary>
        /// Width of one date box, DATE_WIDTH / 8 truncated to an integer. It is used for box
        /// offsets in Load and for D1 padding in NavigateRecords.
        /// </summary>
        long lngDateWidth = 0;
        /// <summary>
        /// Scanned cheque image file name from the design row, resolved later under the database
        /// path.
        /// </summary>
        string strImagePath = "";
        /// <summary>
        /// True when the layout came from TEMP_CHEQUE_DESIGN_FINE_TUNE. It turns off the rubber
        /// stamp size offsets.
        /// </summary>
        bool blnTempDesign = false;

        #endregion

        #region "Page Load and UnLoad"

        /// <summary>
        /// Only builds the controls. The data work is left to the Load event, which the designer
        /// code attaches.
        /// </summary>
        public TrnChequePrintPreview()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Runs once when the form opens. It reads the layout, prepares every preview row in the
        /// database, sets the background and then shows row 1. An early return leaves the designer
        /// placeholders and MaxRows at 0.
        /// </summary>
        private void TrnChequePrintPreview_Load(System.Object sender, System.EventArgs e)
        {
            // This one reader variable serves two queries in turn: the design row and then the
            // preview rows.
            IDataReader objsqlcom = null;
            try
            {
                this.Cursor = Cursors.Default;

                // Read once here so that every NavigateRecords call strips the same separator.
                DateSep = CP.GetDateSeparator();

                long lngPayeeWidth1 = 0;
                long lngInWordsWidth1 = 0;
                string strTableName = "";
                string strDesignIdColumn = "";
                string strDesignTable = "";

                // The configured font family and size are shared by every positioned label.
                FontFamily fniCheque = new System.Drawing.FontFamily(CP.T_pFontName);
                // The size is passed as the whole-number result of J_ReturnInt64Value.
                Font fntCheque = new System.Drawing.Font(fniCheque, (float)(cmnService.J_ReturnInt64Value(CP.T_pFontSize)));

                // The base font is used as created when the style is anything other than these
                // three values.
                if (CP.T_pFontStyle == "Bold")
                    fntCheque = new Font(fniCheque, cmnService.J_ReturnInt64Value(CP.T_pFontSize), FontStyle.Bold);
                else if (CP.T_pFontStyle == "Italic")
                    fntCheque = new Font(fniCheque, cmnService.J_ReturnInt64Value(CP.T_pFontSize), FontStyle.Italic);
                else if (CP.T_pFontStyle == "Regular")
                    fntCheque = new Font(fniCheque, cmnService.J_ReturnInt64Value(CP.T_pFontSize), FontStyle.Regular);

                // Remains 0 unless the fine-tune query below returns an id. A 0 here selects the
                // master design.
                long lngChequeDesignId = 0;

                //Check the Temp Cheque Design Fine Tune
                if (dmlService.J_IsDatabaseObjectExist("TEMP_CHEQUE_DESIGN_FINE_TUNE"))
                {
                    string CP_strSerialNumber = cmnService.J_GetRegistryKeyValue(CP.T_pCompanyName + @"\" + CP.T_pPackageName, T_RegistrationInfo.Serial_No.ToString());
                    if (CP.T_pClientServerMachine == 2)
                        CP_strSerialNumber = cmnService.J_GetRegistryKeyValue(CP.T_pCompanyName + @"\" + CP.T_pPackageName, T_RegistrationInfo.Licensee_Name.ToString());

                    // The fine-tuned design is matched on both the cheque book header and its
                    // master design id.
                    strSQL = "SELECT CHEQUE_DESIGN_FINE_TUNE_ID " +
                             "FROM   TEMP_CHEQUE_DESIGN_FINE_TUNE " +
                             "WHERE  CHEQUE_HEADER_ID = " + CP.T_pCHEQUE_HEADER_ID +
                             "      AND    CHEQUE_DESIGN_ID = " + CP.T_pCHEQUE_DESIGN_ID + " ";

                    // For this package type, the fine-tuned design is also filtered by machine,
                    // but only when a machine id is set.
                    if (CP.T_pPackageType == 2)
                    {
                        if (CP.T_pMACHINE_ID > 0)
                            strSQL = strSQL + "AND MACHINE_ID = " + CP.T_pMACHINE_ID + "";
                    }
                    // The scalar goes through a string into J_ReturnInt32Value. A result that
                    // comes back as 0 falls through to the master design branch.
                    lngChequeDesignId = cmnService.J_ReturnInt32Value(System.Convert.ToString(dmlService.J_ExecSqlReturnScalar(dmlService.J_pCommand, strSQL)));

                }

                // With no fine-tuned temporary design, the master design attached to the cheque
                // book is used, and the column names below are read from MST_CHEQUE_DESIGN.
                if (lngChequeDesignId == 0)
                {
                    // Reads the design attached to the cheque book itself. If no such id exists,
                    // the field query below finds no row and the labels keep their designer
                    // places.
                    lngChequeDesignId = cmnService.J_ReturnInt32Value(System.Convert.ToString(dmlService.J_ExecSqlReturnScalar(dmlService.J_pCommand, "SELECT CHEQUE_DESIGN_ID FROM TRN_CHEQUE_BOOK_HEADER WHERE CHEQUE_HEADER_ID = " + CP.T_pCHEQUE_HEADER_ID)));
                    strDesignTable = "MST_CHEQUE_DESIGN";
                    strDesignIdColumn = "CHEQUE_DESIGN_ID";
                    blnTempDesign = false;
                }
                else
                {
                    // The id found above belongs to the fine-tune table, so the field query must
                    // key on that table's own id column.
                    strDesignTable = "TEMP_CHEQUE_DESIGN_FINE_TUNE";
                    strDesignIdColumn = "CHEQUE_DESIGN_FINE_TUNE_ID";
                    blnTempDesign = true;
                } 

                bool blnAccountNumberVisible = false;
                string strAccountPath = "";

                // The account number appears only when the global setting is "Yes" and the cheque
                // book's ACCOUNT_NO_VISIBLE is above 0.
                if (CP.T_pDisplayAccountNumber == "Yes")
                {
                    if (dmlService.J_ReturnId("SELECT ACCOUNT_NO_VISIBLE FROM TRN_CHEQUE_BOOK_HEADER WHERE CHEQUE_HEADER_ID = " + CP.T_pCHEQUE_HEADER_ID) > 0)
                        blnAccountNumberVisible = true;
                    strSQL = "SELECT MST_ACCOUNT.ACCOUNT_NUMBER " +
                    "FROM MST_ACCOUNT,TRN_CHEQUE_BOOK_HEADER " +
                    "WHERE MST_ACCOUNT.ACCOUNT_ID = TRN_CHEQUE_BOOK_HEADER.ACCOUNT_ID " +
                    "AND TRN_CHEQUE_BOOK_HEADER.CHEQUE_HEADER_ID = " + CP.T_pCHEQUE_HEADER_ID;

                    // strAccountPath receives the account number text itself, which later becomes
                    // the text of txtAccountNumber.
                    strAccountPath = System.Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL));

                }

                // The stamp stays hidden unless the setting, both database flags and the image
                // file all allow it.
                bool blnRubberStampVisible = false;
                string strRubberPath = "";
                int intRubberStampHeight = 0;
                int intRubberStampWidth = 0;
                
                if (CP.T_pDisplayRubberStamp == "Yes")
                {
                    // The stamp needs both the design flag equal to "1" and the cheque book flag
                    // greater than zero.
                    if (System.Convert.ToString(dmlService.J_ExecSqlReturnScalar("SELECT MST_CHEQUE_DESIGN.RUBBER_STAMP_VISIBLE FROM TRN_CHEQUE_BOOK_HEADER,MST_CHEQUE_DESIGN " +
                    "WHERE TRN_CHEQUE_BOOK_HEADER.CHEQUE_DESIGN_ID = MST_CHEQUE_DESIGN.CHEQUE_DESIGN_ID AND " +
                    " TRN_CHEQUE_BOOK_HEADER.CHEQUE_HEADER_ID = " + CP.T_pCHEQUE_HEADER_ID)) == "1")
                        if (dmlService.J_ReturnId("SELECT RUBBER_STAMP_VISIBLE FROM TRN_CHEQUE_BOOK_HEADER WHERE CHEQUE_HEADER_ID = " + CP.T_pCHEQUE_HEADER_ID) > 0)
                            blnRubberStampVisible = true;

                    strSQL = "SELECT MST_ACCOUNT.RUBBER_STAMP_PATH " +
                    "FROM MST_ACCOUNT,TRN_CHEQUE_BOOK_HEADER " +
                    "WHERE MST_ACCOUNT.ACCOUNT_ID = TRN_CHEQUE_BOOK_HEADER.ACCOUNT_ID " +
                    "AND TRN_CHEQUE_BOOK_HEADER.CHEQUE_HEADER_ID = " + CP.T_pCHEQUE_HEADER_ID;

                    // The stamp path is relative to the scanned image folder under the start-up
                    // folder, not under the database path used for the cheque image.
                    strRubberPath = System.Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL));

                    //Where no image exist display Rubber stamp as a blank
                    if (!(cmnService.J_IsFileExist(System.IO.Path.Combine(Application.StartupPath, System.IO.Path.Combine(CP.T_pSCANNED_IMAGE_FOLDER, strRubberPath)))))
                        blnRubberStampVisible = false;

                    // The stored stamp size is read only when the stamp will be shown. It is the
                    // base for the offsets computed in the stamp branch.
                    if (blnRubberStampVisible == true)
                    {
                        strSQL = "SELECT MST_ACCOUNT.RUBBER_STAMP_HEIGHT " +
                        "FROM MST_ACCOUNT,TRN_CHEQUE_BOOK_HEADER " +
                        "WHERE MST_ACCOUNT.ACCOUNT_ID = TRN_CHEQUE_BOOK_HEADER.ACCOUNT_ID " +
                        "AND TRN_CHEQUE_BOOK_HEADER.CHEQUE_HEADER_ID = " + CP.T_pCHEQUE_HEADER_ID;
                        intRubberStampHeight = cmnService.J_ReturnInt32Value(System.Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL)));
                        strSQL = "SELECT MST_ACCOUNT.RUBBER_STAMP_WIDTH " +
                        "FROM MST_ACCOUNT,TRN_CHEQUE_BOOK_HEADER " +
                        "WHERE MST_ACCOUNT.ACCOUNT_ID = TRN_CHEQUE_BOOK_HEADER.ACCOUNT_ID " +
                        "AND TRN_CHEQUE_BOOK_HEADER.CHEQUE_HEADER_ID = " + CP.T_pCHEQUE_HEADER_ID;
                        // Height and width come from the account row and are compared with the
                        // configured stamp size CP.T_pRubberStampWidth and
                        // CP.T_pRubberStampHeight.
                        intRubberStampWidth = cmnService.J_ReturnInt32Value(System.Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL)));
                    }
                }

                 

                // Reads the design row from whichever table and id column the branch above chose.
                // Every column below is read by name, so the aliases must stay as they are.
                strSQL = "SELECT " +
                    " CHEQUE_DESIGN_IDENTIFIER," +
                    " ACCOUNT_PAYEE_TOP, " +
                    " ACCOUNT_PAYEE_LEFT, " +
                    " ACCOUNT_PAYEE_WIDTH, " +
                    " ACCOUNT_PAYEE_VISIBILE, " +
                    " DATE_TOP, " +
                    " DATE_LEFT, " +
                    " DATE_WIDTH, " +
                    " DATE_VISIBILE, " +
                    " PAYEE_LINE1_TOP, " +
                    " PAYEE_LINE1_LEFT, " +
                    " PAYEE_LINE1_WIDTH, " +
                    " PAYEE_LINE1_VISIBILE, " +
                    " PAYEE_LINE2_TOP, " +
                    " PAYEE_LINE2_LEFT, " +
                    " PAYEE_LINE2_WIDTH, " +
                    " PAYEE_LINE2_VISIBILE, " +
                    " BEARER_TOP, " +
                    " BEARER_LEFT, " +
                    " BEARER_WIDTH, " +
                    " BEARER_VISIBILE, " +
                    " INWORDS1_TOP, " +
                    " INWORDS1_LEFT, " +
                    " INWORDS1_WIDTH, " +
                    " INWORDS1_VISIBILE, " +
                    " INWORDS2_TOP, " +
                    " INWORDS2_LEFT, " +
                    " INWORDS2_WIDTH, " +
                    " INWORDS2_VISIBILE, " +
                    " AMOUNT_TOP, " +
                    " AMOUNT_LEFT, " +
                    " AMOUNT_WIDTH, " +
                    " AMOUNT_VISIBILE, " +
                    " COMPANY_NAME_TOP, " +
                    " COMPANY_NAME_LEFT, " +
                    " COMPANY_NAME_WIDTH, " +
                    " COMPANY_NAME_VISIBILE, " +
                    " NOT_OVER_TOP, " +
                    " NOT_OVER_LEFT, " +
                    " NOT_OVER_WIDTH, " +
                    " NOT_OVER_VISIBLE, " +
                    " ACCOUNT_NO_TOP, " +
                    " ACCOUNT_NO_LEFT, " +
                    " ACCOUNT_NO_WIDTH, " +
                    " ACCOUNT_NO_VISIBILE, " +
                    " RESPONSIBLE_PERSON_TOP, " +
                    " RESPONSIBLE_PERSON_LEFT, " +
                    " RESPONSIBLE_PERSON_WIDTH, " +
                    " RESPONSIBLE_PERSON_VISIBILE, " +
                    " IMAGE_PATH, " +
                    " IMAGE_HEIGHT, " +
                    " IMAGE_WIDTH, " +
                    " BLOCK_PATTERN, " +
                    " RUBBER_STAMP_TOP, " +
                    " RUBBER_STAMP_LEFT " +
                    "FROM " + strDesignTable + " " +
                    "WHERE " + strDesignIdColumn + " = " + lngChequeDesignId + "";

                // A null reader ends Load with nothing positioned and nothing updated.
                objsqlcom = dmlService.J_ExecSqlReturnReader(strSQL);

                if (objsqlcom == null)
                    return;

                // Each row sets the same controls, so if the id matched more than one row, the
                // last one would decide the layout.
                while (objsqlcom.Read())
                {
                        // The account payee image is always positioned here. Whether it shows is
                        // decided per cheque in NavigateRecords from AC_PAYEE.
                        txtAcPayee.Location = new System.Drawing.Point((int)(cmnService.J_ReturnDoubleValue(System.Convert.ToString(objsqlcom["ACCOUNT_PAYEE_LEFT"]))), (int)(cmnService.J_ReturnDoubleValue(System.Convert.ToString(objsqlcom["ACCOUNT_PAYEE_TOP"]))));
                        // Read before the date branch, which uses it. NavigateRecords also reads
                        // it to pick the date controls.
                        intBlockPattern = cmnService.J_ReturnInt16Value(System.Convert.ToString(objsqlcom["BLOCK_PATTERN"]));

                        // A hidden date turns off both the single label and all eight boxes.
                        if ((System.Convert.ToString(objsqlcom["DATE_VISIBILE"]) == "1"))
                        {
                            if (intBlockPattern == 1)
                            {
                                txtD1.Visible=true;
                                txtD2.Visible = true;
                                txtM1.Visible = true;
                                txtM2.Visible = true;
                                txtY1.Visible = true;
                                txtY2.Visible = true;
                                txtY3.Visible = true;
                                txtY4.Visible = true;
                                txtDate.Visible = false;
                                // Block-pattern dates use eight equal boxes (DDMMYYYY), so each
                                // box is one eighth of DATE_WIDTH. For example, DATE_WIDTH 160
                                // gives boxes 20 wide, so txtM1 sits at DATE_LEFT + 40 and txtY4
                                // at DATE_LEFT + 140.
                                lngDateWidth = (int)(cmnService.J_ReturnDoubleValue(System.Convert.ToString(objsqlcom["DATE_WIDTH"])) / 8);
                                txtD1.Location = new System.Drawing.Point((int)(cmnService.J_ReturnDoubleValue(System.Convert.ToString(objsqlcom["DATE_LEFT"]))), (int)(cmnService.J_ReturnDoubleValue(System.Convert.ToString(objsqlcom["DATE_TOP"]))));
                                // Each box width uses the same one-eighth value as its offset, so
                                // the boxes sit side by side with no gap.
                                txtD1.Width = (int)(cmnService.J_ReturnDoubleValue(System.Convert.ToString(objsqlcom["DATE_WIDTH"])) / 8);
                                txtD1.Font= fntCheque;
                                // Offsets use the truncated lngDateWidth. A DATE_WIDTH of 165
                                // gives boxes of 20, which leaves 5 pixels unused at the right.
                                txtD2.Location = new System.Drawing.Point((int)((cmnService.J_ReturnDoubleValue(System.Convert.ToString(objsqlcom["DATE_LEFT"]))) + (lngDateWidth)), (int)(cmnService.J_ReturnDoubleValue(System.Convert.ToString(objsqlcom["DATE_TOP"]))));
                                txtD2.Width = (int)((cmnService.J_ReturnDoubleValue(System.Convert.ToString(objsqlcom["DATE_WIDTH"])) / 8));
                                txtD2.Font = fntCheque;
                                txtM1.Location = new System.Drawing.Point((int)((cmnService.J_ReturnDoubleValue(System.Convert.ToString(objsqlcom["DATE_LEFT"]))) + (lngDateWidth * 2)), (int)(cmnService.J_ReturnDoubleValue(System.Convert.ToString(objsqlcom["DATE_TOP"]))));
                                txtM1.Width = (int)((cmnService.J_ReturnDoubleValue(System.Convert.ToString(objsqlcom["DATE_WIDTH"])) / 8));
                                txtM1.Font = fntCheque;
                                txtM2.Location = new System.Drawing.Point((int)((cmnService.J_ReturnDoubleValue(System.Convert.ToString(objsqlcom["DATE_LEFT"]))) + (lngDateWidth * 3)), (int)(cmnService.J_ReturnDoubleValue(System.Convert.ToString(objsqlcom["DATE_TOP"]))));
                                txtM2.Width = (int)((cmnService.J_ReturnDoubleValue(System.Convert.ToString(objsqlcom["DATE_WIDTH"])) / 8));
                                txtM2.Font = fntCheque;
                                txtY1.Location = new System.Drawing.Point((int)((cmnService.J_ReturnDoubleValue(System.Convert.ToString(objsqlcom["DATE_LEFT"]))) + (lngDateWidth * 4)), (int)(cmnService.J_ReturnDoubleValue(System.Convert.ToString(objsqlcom["DATE_TOP"]))));
                                txtY1.Width = (int)((cmnService.J_ReturnDoubleValue(System.Convert.ToString(objsqlcom["DATE_WIDTH"])) / 8));
                                txtY1.Font = fntCheque;
                                txtY2.Location = new System.Drawing.Point((int)((cmnService.J_ReturnDoubleValue(System.Convert.ToString(objsqlcom["DATE_LEFT"]))) + (lngDateWidth * 5)), (int)(cmnService.J_ReturnDoubleValue(System.Convert.ToString(objsqlcom["DATE_TOP"]))));
                                txtY2.Width = (int)((cmnService.J_ReturnDoubleValue(System.Convert.ToString(objsqlcom["DATE_WIDTH"])) / 8));
                                txtY2.Font = fntCheque;
                                txtY3.Location = new System.Drawing.Point((int)((cmnService.J_ReturnDoubleValue(System.Convert.ToString(objsqlcom["DATE_LEFT"]))) + (lngDateWidth * 6)), (int)(cmnService.J_ReturnDoubleValue(System.Convert.ToString(objsqlcom["DATE_TOP"]))));
                                txtY3.Width = (int)((cmnService.J_ReturnDoubleValue(System.Convert.ToString(objsqlcom["DATE_WIDTH"])) / 8));
                                txtY3.Font = fntCheque;
                                txtY4.Location = new System.Drawing.Point((int)((cmnService.J_ReturnDoubleValue(System.Convert.ToString(objsqlcom["DATE_LEFT"]))) + (lngDateWidth * 7)), (int)(cmnService.J_ReturnDoubleValue(System.Convert.ToString(objsqlcom["DATE_TOP"]))));
                                txtY4.Width = (int)((cmnService.J_ReturnDoubleValue(System.Convert.ToString(objsqlcom["DATE_WIDTH"])) / 8));
                                txtY4.Font = fntCheque;
                            }
                            else
                            {
                                // Without the block pattern, only txtDate shows and it takes the
                                // full DATE_WIDTH.
                                txtD1.Visible = false;
                                txtD2.Visible = false;
                                txtM1.Visible = false;
                                txtM2.Visible = false;
                                txtY1.Visible = false;
                                txtY2.Visible = false;
                                txtY3.Visible = false;
                                txtY4.Visible = false;
                                txtDate.Visible = true;
                                txtDate.Location = new System.Drawing.Point((int)(cmnService.J_ReturnDoubleValue(System.Convert.ToString(objsqlcom["DATE_LEFT"]))), (int)(cmnService.J_ReturnDoubleValue(System.Convert.ToString(objsqlcom["DATE_TOP"]))));
                                txtDate.Width = (int)(cmnService.J_ReturnDoubleValue(System.Convert.ToString(objsqlcom["DATE_WIDTH"])));
                                txtDate.Font = fntCheque;
                            }
                        }
                        else
                        {
                            txtDate.Visible = false;
                            txtD1.Visible = false;
                            txtD2.Visible = false;
                            txtM1.Visible = false;
                            txtM2.Visible = false;
                            txtY1.Visible = false;
                            txtY2.Visible = false;
                            txtY3.Visible = false;
                            txtY4.Visible = false;
                        }

                        // Each optional line is shown only when its flag is exactly "1". Any other
                        // value hides it.
                        if ((System.Convert.ToString(objsqlcom["PAYEE_LINE1_VISIBILE"]) == "1"))
                        {
                            txtPayee1.Visible = true;
                            txtPayee1.Location = new System.Drawing.Point((int)(cmnService.J_ReturnDoubleValue(System.Convert.ToString(objsqlcom["PAYEE_LINE1_LEFT"]))), (int)(cmnService.J_ReturnDoubleValue(System.Convert.ToString(objsqlcom["PAYEE_LINE1_TOP"]))));
                            txtPayee1.Width = (int)(cmnService.J_ReturnDoubleValue(System.Convert.ToString(objsqlcom["PAYEE_LINE1_WIDTH"])));
                            // The label is truncated to an integer, while the split limit is
                            // rounded. A width of 150.6 gives a label 150 wide but a limit of 151.
                            lngPayeeWidth1 = (long)(Math.Round(cmnService.J_ReturnDoubleValue(System.Convert.ToString(objsqlcom["PAYEE_LINE1_WIDTH"]))));
                            txtPayee1.Font = fntCheque;
                        }
                        else
                            txtPayee1.Visible = false;

                        if ((System.Convert.ToString(objsqlcom["PAYEE_LINE2_VISIBILE"]) == "1"))
                        {
                            txtPayee2.Visible = true;
                            txtPayee2.Location = new System.Drawing.Point((int)(cmnService.J_ReturnDoubleValue(System.Convert.ToString(objsqlcom["PAYEE_LINE2_LEFT"]))), (int)(cmnService.J_ReturnDoubleValue(System.Convert.ToString(objsqlcom["PAYEE_LINE2_TOP"]))));
                            txtPayee2.Width = (int)(cmnService.J_ReturnDoubleValue(System.Convert.ToString(objsqlcom["PAYEE_LINE2_WIDTH"])));
                            txtPayee2.Font = fntCheque;
                        }
                        else
                            txtPayee2.Visible = false;

                        if ((System.Convert.ToString(objsqlcom["INWORDS1_VISIBILE"]) == "1"))
                        {
                            txtInWords1.Visible = true;
                            txtInWords1.Location = new System.Drawing.Point((int)(cmnService.J_ReturnDoubleValue(System.Convert.ToString(objsqlcom["INWORDS1_LEFT"]))), (int)(cmnService.J_ReturnDoubleValue(System.Convert.ToString(objsqlcom["INWORDS1_TOP"]))));
                            txtInWords1.Width = (int)(cmnService.J_ReturnDoubleValue(System.Convert.ToString(objsqlcom["INWORDS1_WIDTH"])));
                            // The limit for the amount-in-words split, taken with the same
                            // rounding as the payee width.
                            lngInWordsWidth1 = (long)(Math.Round(cmnService.J_ReturnDoubleValue(System.Convert.ToString(objsqlcom["INWORDS1_WIDTH"]))));
                            txtInWords1.Font = fntCheque;
                        }
                        else
                            txtInWords1.Visible = false;

                        if ((System.Convert.ToString(objsqlcom["INWORDS2_VISIBILE"]) == "1"))
                        {
                            txtInWords2.Visible = true;
                            txtInWords2.Location = new System.Drawing.Point((int)(cmnService.J_ReturnDoubleValue(System.Convert.ToString(objsqlcom["INWORDS2_LEFT"]))), (int)(cmnService.J_ReturnDoubleValue(System.Convert.ToString(objsqlcom["INWORDS2_TOP"]))));
                            txtInWords2.Width = (int)(cmnService.J_ReturnDoubleValue(System.Convert.ToString(objsqlcom["INWORDS2_WIDTH"])));
                            txtInWords2.Font = fntCheque;
                        }
                        else
                            txtInWords2.Visible = false;

                        // The amount label's visibility is set here. NavigateRecords clears its
                        // text for zero amounts but does not hide it.
                        if ((System.Convert.ToString(objsqlcom["AMOUNT_VISIBILE"]) == "1"))
                        {
                            txtAmount.Visible = true;
                            txtAmount.Location = new System.Drawing.Point((int)(cmnService.J_ReturnDoubleValue(System.Convert.ToString(objsqlcom["AMOUNT_LEFT"]))), (int)(cmnService.J_ReturnDoubleValue(System.Convert.ToString(objsqlcom["AMOUNT_TOP"]))));
                            txtAmount.Width = (int)(cmnService.J_ReturnDoubleValue(System.Convert.ToString(objsqlcom["AMOUNT_WIDTH"])));
                            txtAmount.Font = fntCheque;
                        }
                        else
                            txtAmount.Visible = false;

                        // The setting, the print mode and the design flag must all allow the
                        // not-over line before it is shown.
                        if (CP.T_pDisplayNotOver == "Yes")
                        {
                            // With "Only Incomplete Cheques" selected, the not-over line appears
                            // only when the preview was opened from the incomplete cheques module.
                            if ((CP.T_pPrintNotOver == "Only Incomplete Cheques") && (CP.T_pFromIncompleteChequesModule == false))
                            {
                                // Hiding it here also stops NavigateRecords from filling it, since
                                // that method checks txtNotOver.Visible.
                                txtNotOver.Visible = false;
                            }
                            else
                        {
                        if ((System.Convert.ToString(objsqlcom["NOT_OVER_VISIBLE"]) == "1"))
                        {
                            txtNotOver.Visible = true;
                            // Position and width come from the design, while the font is replaced
                            // just below.
                            txtNotOver.Location = new System.Drawing.Point((int)(cmnService.J_ReturnDoubleValue(System.Convert.ToString(objsqlcom["NOT_OVER_LEFT"]))), (int)(cmnService.J_ReturnDoubleValue(System.Convert.ToString(objsqlcom["NOT_OVER_TOP"]))));
                            txtNotOver.Width = (int)(cmnService.J_ReturnDoubleValue(System.Convert.ToString(objsqlcom["NOT_OVER_WIDTH"])));
                            // This label text is provisional. NavigateRecords rebuilds it for each
                            // cheque with the amount appended.
                            txtNotOver.Text = CP.T_pDisplayNotOverText + " " + CP.T_pDisplayNotOverCurrency + " ";
                            txtNotOver.Font = fntCheque;
                            // The not-over text is always bold and underlined, whatever style the
                            // configured font has.
                            txtNotOver.Font=new Font(txtNotOver.Font,FontStyle.Bold | FontStyle.Underline);
                        }
                        else
                            txtNotOver.Visible = false;
                        	}
                        }
                        else
                            txtNotOver.Visible = false;

                        // Uses the flag worked out before the design query, not a design column.
                        if (blnAccountNumberVisible)
                        {
                            txtAccountNumber.Visible = true;
                            txtAccountNumber.Location = new System.Drawing.Point((int)(cmnService.J_ReturnDoubleValue(System.Convert.ToString(objsqlcom["ACCOUNT_NO_LEFT"]))), (int)(cmnService.J_ReturnDoubleValue(System.Convert.ToString(objsqlcom["ACCOUNT_NO_TOP"]))));
                            txtAccountNumber.Width = (int)(cmnService.J_ReturnDoubleValue(System.Convert.ToString(objsqlcom["ACCOUNT_NO_WIDTH"])));
                            txtAccountNumber.Font = fntCheque;
                            // The text is fixed once here and does not change per cheque.
                            txtAccountNumber.Text = strAccountPath;
                        }
                        else
                            txtAccountNumber.Visible = false;

                        // The stamp image and size are fixed at load, and every cheque in the
                        // preview shows the same stamp.
                        if (blnRubberStampVisible)
                        {
                            txtRubberStamp.Visible = true;
                            
                            // Offsets stay 0 for fine-tuned designs, so the stored left and top
                            // are used as they are.
                            int temp_Width_diff = 0;
                            int temp_Height_diff = 0;

                            // The offsets apply only to master designs. Fine-tuned positions are
                            // taken as already final.
                            if (!blnTempDesign)
                            {
                                // The stamp is shifted by the difference between the configured
                                // size and the stored account size, converted from mm to pixels.
                                // The width uses the full difference and the height uses half of
                                // it. For example, 40 mm configured against 30 mm stored shifts
                                // the stamp right by 10 × T_pMmToPixel.
                                temp_Width_diff = (int)((CP.T_pRubberStampWidth - intRubberStampWidth) * CP.T_pMmToPixel);
                                // The height difference is halved before the conversion, which
                                // keeps the stamp centred vertically on its stored top.
                                temp_Height_diff = (int)(((CP.T_pRubberStampHeight - intRubberStampHeight)/2) * CP.T_pMmToPixel);
                            }

                            // The stored position is shifted by the offsets worked out above.
                            txtRubberStamp.Location = new System.Drawing.Point((int)(cmnService.J_ReturnDoubleValue(System.Convert.ToString(objsqlcom["RUBBER_STAMP_LEFT"]))) + temp_Width_diff,
                                (int)(cmnService.J_ReturnDoubleValue(System.Convert.ToString(objsqlcom["RUBBER_STAMP_TOP"]))) + temp_Height_diff);
                            // Size is the configured size in mm converted to pixels, not the
                            // stored account size. For example, 40 mm at 4 px per mm gives 160.
                            txtRubberStamp.Width = (int)(CP.T_pRubberStampWidth * CP.T_pMmToPixel);
                            txtRubberStamp.Height = (int)(CP.T_pRubberStampHeight * CP.T_pMmToPixel);

                            // The bitmap is read directly from the file that was checked for
                            // above.
                            txtRubberStamp.BackgroundImage = (System.Drawing.Image)new Bitmap(System.IO.Path.Combine(Application.StartupPath, System.IO.Path.Combine(CP.T_pSCANNED_IMAGE_FOLDER, strRubberPath)));
                        }
                        else
                            txtRubberStamp.Visible = false;

                        // Kept for after the commit, when the background image is loaded.
                        strImagePath = System.Convert.ToString(objsqlcom["IMAGE_PATH"]);

                        // The image size is stored in mm on CP, and ResizeImage later converts it
                        // to pixels.
                        CP.T_pImageHeight = cmnService.J_ReturnDoubleValue(System.Convert.ToString(objsqlcom["IMAGE_HEIGHT"]));
                        // Stored on the static CP settings and passed to ResizeImage, which does
                        // the pixel conversion.
                        CP.T_pImageWidth = cmnService.J_ReturnDoubleValue(System.Convert.ToString(objsqlcom["IMAGE_WIDTH"]));

                    }

                // The design reader is closed before the second query reuses the variable.
                objsqlcom.Close();
                objsqlcom.Dispose();

                // The form's graphics are used only to measure text widths against the design
                // widths.
                Graphics gfxPreview = this.CreateGraphics();
                int intRowCount = 0;
                int intReadRow = 0;

                // The per-row UPDATEs run inside one transaction. If any update fails, the method
                // rolls it back and returns before J_Commit.
                dmlService.J_BeginTransaction();

                // The count sizes the array that holds the rows before the updates.
                strSQL = "SELECT COUNT(*) AS ROW_COUNT " + 
                         " FROM " + CP.T_ptblTMP_CHEQUE_PRINT_PREVIEW;
                         
                intRowCount = Convert.ToInt32(dmlService.J_ExecSqlReturnScalar(strSQL));
                // One row per preview record, with four columns: 0 is the id, 1 the payee, 2 the
                // amount in words, 3 the amount. The size comes from COUNT(*), so rows added
                // between the two queries would not fit.
                string[,] arrPreview = new string[intRowCount, 4];

                // Ordered by id, so the array index follows the preview id order.
                strSQL = "SELECT " + 
                         " CHEQUE_PRINT_PREVIEW_ID AS CHEQUE_DETAIL_ID, " +
                         " PAYEE                   AS PAYEE_DISPLAY_NAME, " +
                         " CHEQUE_AMOUNT_INWORDS   AS CHEQUE_AMOUNT_INWORDS, " +
                         " CHEQUE_AMOUNT           AS CHEQUE_AMOUNT " +
                         "  FROM  " + CP.T_ptblTMP_CHEQUE_PRINT_PREVIEW + " " +
                         "  ORDER BY CHEQUE_PRINT_PREVIEW_ID";


                // A null reader rolls back the transaction that was just opened and ends Load.
                objsqlcom = dmlService.J_ExecSqlReturnReader(strSQL);

                if (objsqlcom == null)
                {
                    dmlService.J_Rollback();
                    return;
                }

                while (objsqlcom.Read())
                {
                    arrPreview[intReadRow, 0] = System.Convert.ToString(objsqlcom["CHEQUE_DETAIL_ID"]);
                        arrPreview[intReadRow, 1] = System.Convert.ToString(objsqlcom["PAYEE_DISPLAY_NAME"]);
                        // Title case is applied in memory before the split, so the stored in-words
                        // lines carry the chosen case.
                        if (CP.T_pInWordsCase == "Proper")
                        {
                            arrPreview[intReadRow, 2] = ChequePrinting.ToTitleCase(System.Convert.ToString(objsqlcom["CHEQUE_AMOUNT_INWORDS"]));
                        }
                        else
                            arrPreview[intReadRow, 2] = System.Convert.ToString(objsqlcom["CHEQUE_AMOUNT_INWORDS"]);

                        // The raw amount is kept as text and formatted in the loop below.
                        arrPreview[intReadRow, 3] = System.Convert.ToString(objsqlcom["CHEQUE_AMOUNT"]);
                        intReadRow = intReadRow + 1;
                    }

                // The reader is closed before the UPDATEs run on the same connection service.
                objsqlcom.Close();
                objsqlcom.Dispose();

                // Reset here, though the loop below uses its own counter.
                intReadRow = 0;

                // Every array row is processed in order, and each issues one UPDATE keyed by its
                // id.
                for (int intRow = 0; intRow <= arrPreview.GetUpperBound(0); intRow++)
                {
                    // Measured with the same font used for the labels, so the check matches what
                    // the preview draws.
                    SizeF szfText = gfxPreview.MeasureString(arrPreview[intRow, 1], fntCheque);

                    string strText = "";
                    // Words are trimmed from the end at the last space until the text fits the
                    // first payee line. Whatever is cut off goes to the second line.
                    if ((szfText.Width > lngPayeeWidth1))
                    {
                        // Start from the full payee and drop the last word on each pass.
                        strText = arrPreview[intRow, 1];
                        do
                        {
                            // LastIndexOf returns -1 when no space is left. In that case the
                            // remaining text is kept whole on the first line.
                            if (strText.LastIndexOf(" ") < 0)
                                break;
                            // Cuts at the last space and drops it. Each pass removes one word and
                            // the space before it.
                            strText = strText.Substring(0, strText.LastIndexOf(" "));
                            szfText = gfxPreview.MeasureString(strText, fntCheque);
                        }
                        while (szfText.Width > lngPayeeWidth1);
                    }
                    else
                        strText = arrPreview[intRow, 1];

                    // strText is a prefix of the payee, so the Substring below gives exactly the
                    // rest.
                    string strPayee1 = strText;
                    // The second line starts at the cut point, so it keeps the leading space. For
                    // example, "A B C" split after "A B" gives " C".
                    string strPayee2 = arrPreview[intRow, 1].Substring(strText.Length);


                    // The same measure-and-trim pass as the payee, using the in-words limit.
                    szfText = gfxPreview.MeasureString(arrPreview[intRow, 2], fntCheque);
                    strText = arrPreview[intRow, 2];

                    // The amount in words is split the same way as the payee, against the width of
                    // the first in-words line.
                    if ((szfText.Width > lngInWordsWidth1))
                    {
                        strText = arrPreview[intRow, 2];
                        do
                        {
                            if (strText.LastIndexOf(" ") < 0)
                                break;
                            strText = strText.Substring(0, strText.LastIndexOf(" "));
                            szfText = gfxPreview.MeasureString(strText, fntCheque);
                        }
                        while (szfText.Width > lngInWordsWidth1);
                    }
                    else
                        strText = arrPreview[intRow, 2];

                    string strInWords1 = strText;
                    string strInWords2 = arrPreview[intRow, 2].Substring(strText.Length);

                    string strCommaAmount;
                    // The comma format comes from T_CommaSeparatorAmount. The other branch gives
                    // plain two-decimal text, such as 1250 shown as "1250.00".
                    if (CP.T_pCommaInAmount == "Yes")
                        strCommaAmount = ChequePrinting.T_CommaSeparatorAmount(cmnService.J_ReturnDoubleValue(arrPreview[intRow, 3]));
                    else
                        strCommaAmount = string.Format("{0:0.00}", Convert.ToDouble(arrPreview[intRow, 3]));
                   
                    // Applied to the text that is stored, so the amount label later shows the "/-"
                    // form directly.
                    if (CP.T_pUnPrecedeAmount == "Yes")
                    {
                        // A zero paise part is replaced by "/-". For example, "1,250.00" becomes
                        // "1,250/-", while "1,250.50" is left as it is.
                        if (cmnService.J_ReturnDoubleValue(cmnService.J_Right(strCommaAmount, 2)) == 0)
                        {
                            // The last three characters are removed, which assumes the amount ends
                            // in a decimal point and two digits, as both formats above produce.
                            strCommaAmount = (strCommaAmount.Substring(0, strCommaAmount.Length - 3)) + "/-";
                        }
                    }

                    // Text values go through J_ReplaceQuote before being placed in quotes. The
                    // comma amount and the id are put in as they are.
                    strSQL = "UPDATE " + CP.T_ptblTMP_CHEQUE_PRINT_PREVIEW + 
                             " SET    PAYEE_LINE_1   = '" + cmnService.J_ReplaceQuote(strPayee1) + "', " +
                             "        PAYEE_LINE_2   = '" + cmnService.J_ReplaceQuote(strPayee2) + "', " +
                             "        IN_WORDS_LINE_1 = '" + cmnService.J_ReplaceQuote(strInWords1) + "', " +
                             "        IN_WORDS_LINE_2 = '" + cmnService.J_ReplaceQuote(strInWords2) + "', " +
                             "        CHEQUE_AMOUNT_COMMA ='" + strCommaAmount + "' " +
                             " WHERE  CHEQUE_PRINT_PREVIEW_ID = " + arrPreview[intRow, 0];
                             
                    // A failed update leaves Load at this point, so the background image and
                    // navigation below are never set up.
                    if (!dmlService.J_ExecSql(strSQL))
                    {
                        // One failed row undoes the updates for all earlier rows as well.
                        dmlService.J_Rollback();
                        return;
                    }

                }
                // The split lines and the formatted amount are stored in the preview table, and
                // NavigateRecords reads them back from there.
                dmlService.J_Commit();

                //while working under network, when we specify the image path,it cannot find the image
                //that's why we need to take database table
                if (strImagePath != "")
                {
                    // The scanned image folder is resolved under the database path rather than the
                    // start-up folder, as explained in the comment above.
                    string strDatabasePath = ""; ChequePrinting.GetDatabasePathExists(out strDatabasePath);
                    // The cheque image is optional. Without a path or a file, the white panel
                    // shows with the labels only.
                    if (cmnService.J_IsFileExist(System.IO.Path.Combine(System.IO.Path.Combine(strDatabasePath, CP.T_pSCANNED_IMAGE_FOLDER), strImagePath)))
                    {
                        // The scanned image is loaded from the folder under the database path.
                        System.Drawing.Bitmap bitmap = new Bitmap(System.IO.Path.Combine(System.IO.Path.Combine(strDatabasePath, CP.T_pSCANNED_IMAGE_FOLDER), strImagePath));
                        // Scaled to the design's size in mm and converted to pixels. With
                        // ImageLayout.None it is drawn from the panel's top-left corner.
                        pnlPreview.BackgroundImage = (System.Drawing.Image)ResizeImage(bitmap, CP.T_pImageWidth, CP.T_pImageHeight);

                    }
                }
                // MaxRows is the upper bound for navigation. Ids in the preview table are used as
                // positions from 1 to MaxRows.
                MaxRows = (int)dmlService.J_ReturnNoOfRows(CP.T_ptblTMP_CHEQUE_PRINT_PREVIEW);
               
                // intInc starts at 1, so the first cheque is shown on load.
                NavigateRecords(intInc);
               
            }
            catch (Exception ex)
            {
                // Any exception from layout, updates or image loading is reported here, and the
                // form stays open with whatever had been set.
                dmlService.J_Rollback();
                cmnService.J_UserMessage(ex.Message); 
            }

        }

        /// <summary>
        /// Resets the cursor when the form closes.
        /// </summary>
        private void TrnChequePrintPreview_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
        {
            this.Cursor = System.Windows.Forms.Cursors.Default;
        }
        
        /// <summary>
        /// Handles the Close button.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            // Dispose right after Close releases the form's controls and images at once.
            Close();
            Dispose();
        }

        /// <summary>
        /// Moves forward one row and reloads the labels, or stops at the end.
        /// </summary>
        private void btnNext_Click(object sender, EventArgs e)
        {
            // Incremented before the check. With MaxRows 5 and intInc 5, it becomes 6, fails the
            // check and is set back to 5.
            intInc = intInc + 1;
            // Going past the last row clamps intInc back to MaxRows and shows a message, so Next
            // stays on the last cheque.
            if (!(intInc > MaxRows))
            {
                NavigateRecords(intInc);
            }
            else
            {
                // No reload happens, so the last cheque stays on screen.
                intInc = MaxRows;
                cmnService.J_UserMessage("No more records");
                // Focus moves to Previous, the only direction left.
                btnPrevious.Select();
            }
        }

        /// <summary>
        /// Moves back one row. From row 1, intInc drops to 0 and no row is loaded.
        /// </summary>
        private void btnPrevious_Click(object sender, EventArgs e)
        {
            // Decremented before the check, in the same way as Next.
            intInc = intInc - 1;
            if (intInc > 0)
            {
                NavigateRecords(intInc);
            }
            else
            {
                // Going before the first row leaves intInc at 0, so the following Next moves to
                // row 1.
                intInc = 0;
                cmnService.J_UserMessage("No more records");
                // Focus moves to Next, the only direction left.
                btnNext.Select();
            }
        }

        /// <summary>
        /// Jumps to preview id 1.
        /// </summary>
        private void btnTop_Click(object sender, EventArgs e)
        {
            // Top and Last set intInc as well, so Next and Previous continue from the cheque now
            // shown.
            NavigateRecords(1);
            intInc = 1;
        }

        private void btnLast_Click(object sender, EventArgs e)
        {
            // With MaxRows 0, this asks for id 0, finds no row and leaves the fields blank.
            NavigateRecords(MaxRows);
            intInc = MaxRows;
        }

        private void btnTop_MouseMove(object sender, MouseEventArgs e)
        {
            // The text is reset on each mouse move. The shared ToolTip keeps one text per control.
            ToolTip.SetToolTip(this.btnTop, "Go To First");
        }

        private void btnLast_MouseMove(object sender, MouseEventArgs e)
        {
            ToolTip.SetToolTip(this.btnLast, "Go To Last");
        }

        private void btnNext_MouseMove(object sender, MouseEventArgs e)
        {
            ToolTip.SetToolTip(this.btnNext, "Go To Next");
        }

        private void btnPrevious_MouseMove(object sender, MouseEventArgs e)
        {
            ToolTip.SetToolTip(this.btnPrevious, "Go To Previous");
        }


        

        /// <summary>
        /// Resize the image to the specified width and height.
        /// </summary>
        /// <param name="imgToResize"></param>
        /// <param name="IWidth"></param>
        /// <param name="IHeight"></param>
        /// <returns>Resized Image</returns>
        private static System.Drawing.Image ResizeImage(System.Drawing.Image imgToResize, double IWidth, double IHeight)
        {
            // The width and height come in mm and are rounded to pixels. For example, if
            // T_pMmToPixel were 4, 200 mm would become 800 px.
            int Width = (int)Math.Round(Convert.ToDouble(IWidth) * CP.T_pMmToPixel);
            // Rounded rather than truncated, so 100.6 px becomes 101.
            int Height = (int)Math.Round(Convert.ToDouble(IHeight) * CP.T_pMmToPixel);

            // A stored size of 0 mm gives a 0-pixel bitmap, which GDI+ rejects with an
            // ArgumentException that Load's catch handles.
            System.Drawing.Bitmap b = new Bitmap(Width, Height);
            // The drawing surface is released just after the one DrawImage call.
            System.Drawing.Graphics g = System.Drawing.Graphics.FromImage((System.Drawing.Image)b);
            // The source image is stretched to exactly Width by Height, so its aspect ratio is not
            // kept.
            g.DrawImage(imgToResize, 0, 0, Width, Height);
            g.Dispose();

            // The caller owns the new bitmap. The source image is left as it was.
            return (System.Drawing.Image)b;
        }


        #endregion

        #region "Function Declaration"

        //To display the cheque of the given preview row.
        void NavigateRecords(int RowID)
        {

            // Reader for the single preview row, closed on the success path and in the catch.
            IDataReader objsqlcom = null;

            // Fills every label for one preview id, using the layout Load set up.
            try
            {
                // The texts are cleared first, so an id with no matching row leaves the fields
                // blank instead of showing the previous cheque.
                txtDate.Text = "";
                // The date boxes, not-over line and account number are not cleared here. They are
                // either overwritten below or stay as they were.
                txtAmount.Text = "";
                txtPayee1.Text = "";
                txtPayee2.Text = "";
                txtInWords1.Text = "";
                txtInWords2.Text = "";

                // The date comes back already formatted as DD MM YYYY with the database separator,
                // and the separator is stripped below for the boxes.
                strSQL = "SELECT " + 
                         cmnService.J_SQLDBFormat("CHEQUE_DATE", J_SQLColFormat.DateFormatDDMMYYYY) + " AS CHEQUE_DATE, " +
                         "       CHEQUE_NO, " +
                         "       PAYEE, " +
                         "       PAYEE_LINE_1, " +
                         "       PAYEE_LINE_2, " +
                         "       CHEQUE_AMOUNT_INWORDS, " +
                         "       IN_WORDS_LINE_1, " +
                         "       IN_WORDS_LINE_2, " +
                         "       CHEQUE_AMOUNT, " +
                         "       CHEQUE_AMOUNT_COMMA, " +
                         "       AC_PAYEE, " +
                         "       NOT_OVER_AMOUNT " +
                         "FROM  "  + CP.T_ptblTMP_CHEQUE_PRINT_PREVIEW +  
                         " WHERE  CHEQUE_PRINT_PREVIEW_ID = " + RowID;


                // The row is found by CHEQUE_PRINT_PREVIEW_ID, so RowID must be an id from the
                // preview table, not a list position.
                objsqlcom = dmlService.J_ExecSqlReturnReader(strSQL);

                // A null reader leaves the labels blank with no message shown.
                if (objsqlcom == null)
                    return;

                // Only the first matching row is read.
                if (objsqlcom.Read())
                {
                    // The cheque number is zero-padded to six digits, e.g. 42 is shown as
                    // "000042".
                    this.Text = "Cheque No. : " + string.Format("{0:000000}", objsqlcom["CHEQUE_NO"]);
                    // The same cheque number is shown on the banner label inside the panel and in
                    // the window title.
                    lblHide.Text = "Cheque No. : " + string.Format("{0:000000}", objsqlcom["CHEQUE_NO"]);

                        // The date layout follows the pattern chosen in Load.
                        if (intBlockPattern == 1)
                        {
                            // The separator is stripped so that the date becomes one character per
                            // box, e.g. 05/11/2023 becomes 05112023. Each of the eight boxes then
                            // takes one character in order from D1 to Y4.
                            string strDate = System.Convert.ToString(objsqlcom["CHEQUE_DATE"]).Replace(DateSep, "");

                            // An empty date, with the separator already removed, skips the box
                            // fill.
                            if (!(strDate == ""))
                            {

                                // The pad width uses integer division twice. For example, a box
                                // width of 20 gives 20 / 8 = 2 and then 2 / 3 = 0, so no padding
                                // is added until the box is at least 24 wide.
                                txtD1.Text = cmnService.J_Left(strDate, 1).PadLeft((int)(lngDateWidth / 8) / 3);
                                // The remaining seven boxes each take one character with no
                                // padding, unlike D1.
                                txtD2.Text = cmnService.J_Mid(strDate, 1, 1);
                                txtM1.Text = cmnService.J_Mid(strDate, 2, 1);
                                txtM2.Text = cmnService.J_Mid(strDate, 3, 1);
                                txtY1.Text = cmnService.J_Mid(strDate, 4, 1);
                                txtY2.Text = cmnService.J_Mid(strDate, 5, 1);
                                txtY3.Text = cmnService.J_Mid(strDate, 6, 1);
                                txtY4.Text = cmnService.J_Mid(strDate, 7, 1);
                            }
                            else
                            {
                                // A row with no date hides the boxes. They stay hidden for later
                                // rows as well, because Load is the only place that shows them.
                                txtD1.Visible = false;
                                txtD2.Visible = false;
                                txtM1.Visible = false;
                                txtM2.Visible = false;
                                txtY1.Visible = false;
                                txtY2.Visible = false;
                                txtY3.Visible = false;
                                txtY4.Visible = false;

                            }
                        }
                        else
                            txtDate.Text = System.Convert.ToString(objsqlcom["CHEQUE_DATE"]);

                        // Payee lines pass through T_ReplaceAmpersand before display. The stored
                        // lines are left unchanged.
                        txtPayee1.Text = ChequePrinting.T_ReplaceAmpersand(System.Convert.ToString(objsqlcom["PAYEE_LINE_1"]));
                        txtPayee2.Text = ChequePrinting.T_ReplaceAmpersand(System.Convert.ToString(objsqlcom["PAYEE_LINE_2"]));
                        // The in-words lines are shown exactly as Load stored them.
                        txtInWords1.Text = System.Convert.ToString(objsqlcom["IN_WORDS_LINE_1"]);
                        txtInWords2.Text = System.Convert.ToString(objsqlcom["IN_WORDS_LINE_2"]);

                        // The account payee image is hidden only when AC_PAYEE is exactly "0". Any
                        // other value shows it.
                        if ((System.Convert.ToString(objsqlcom["AC_PAYEE"]) == "0"))
                        {
                            // The image is hidden only for AC_PAYEE "0". Any other value,
                            // including an empty one, shows it.
                            txtAcPayee.Visible = false;
                        }
                        else
                        {
                            txtAcPayee.Visible = true;
                        }
                        // The not-over line is filled only when the cheque amount or the not-over
                        // amount is positive, and only when Load made the label visible.
                        if (((cmnService.J_ReturnDoubleValue(System.Convert.ToString(objsqlcom["CHEQUE_AMOUNT"]))) > 0) || ((cmnService.J_ReturnDoubleValue(System.Convert.ToString(objsqlcom["NOT_OVER_AMOUNT"]))) > 0))
                        {
                            // Load hides this label when not-over is turned off, so the text is
                            // set only when it would be seen.
                            if (txtNotOver.Visible == true)
                            {
                                // A stored not-over amount takes precedence. Otherwise the cheque
                                // amount is used.
                                if ((cmnService.J_ReturnDoubleValue(System.Convert.ToString(objsqlcom["NOT_OVER_AMOUNT"]))) > 0)
                                    if (CP.T_pCommaInAmount == "Yes")
                                        txtNotOver.Text = CP.T_pDisplayNotOverText + " " + CP.T_pDisplayNotOverCurrency + " " + ChequePrinting.T_CommaSeparatorAmount(cmnService.J_ReturnDoubleValue(System.Convert.ToString(objsqlcom["NOT_OVER_AMOUNT"])));
                                    else
                                        txtNotOver.Text = CP.T_pDisplayNotOverText + " " + CP.T_pDisplayNotOverCurrency + " " + string.Format("{0:0.00}", Convert.ToDouble(System.Convert.ToString(objsqlcom["NOT_OVER_AMOUNT"])));
                                else
                                    if (CP.T_pCommaInAmount == "Yes")
                                        txtNotOver.Text = CP.T_pDisplayNotOverText + " " + CP.T_pDisplayNotOverCurrency + " " + ChequePrinting.T_CommaSeparatorAmount(Math.Ceiling(cmnService.J_ReturnDoubleValue(System.Convert.ToString(objsqlcom["CHEQUE_AMOUNT"]))));
                                    else
                                        txtNotOver.Text = CP.T_pDisplayNotOverText + " " + CP.T_pDisplayNotOverCurrency + " " + string.Format("{0:0.00}", Convert.ToDouble(Math.Ceiling(cmnService.J_ReturnDoubleValue(System.Convert.ToString(objsqlcom["CHEQUE_AMOUNT"])))));

                                // For example, "1,250.00" becomes "1,250/-". "1,250.50" has no
                                // ".00", so it becomes "1,250.50/-". The cheque amount path rounds
                                // up first, so 1250.40 shows as 1251.00 before this step.
                                if (CP.T_pUnPrecedeAmount == "Yes")
                                    txtNotOver.Text =txtNotOver.Text.Replace(".00","") + "/-";
                            }
                            else
                                txtNotOver.Text = "";

                        }
                        else
                        {
                            // Neither amount is positive, so the not-over text is cleared.
                            txtNotOver.Text = "";
                        }

                        // Only a positive amount is written to the label.
                        if ((cmnService.J_ReturnDoubleValue(System.Convert.ToString(objsqlcom["CHEQUE_AMOUNT"]))) > 0)
                        {
                            
                            // This also shows a label that Load hid when AMOUNT_VISIBILE was not
                            // "1".
                            txtAmount.Visible = true;
                            // The amount shown is the comma-formatted value that Load saved, not
                            // CHEQUE_AMOUNT itself.
                            txtAmount.Text = System.Convert.ToString(objsqlcom["CHEQUE_AMOUNT_COMMA"]);
                            // The "***" prefix is added only here, so the stored
                            // CHEQUE_AMOUNT_COMMA never contains it.
                            if (CP.T_pPrecedeAmount == "Yes")
                                txtAmount.Text = "***" + txtAmount.Text;
                        }
                        else
                        {
                            // A zero or negative amount clears the figures but leaves the label
                            // visible.
                            txtAmount.Text = "";
                        }

                        // On this path the reader is closed right after the row is used, before
                        // returning.
                        objsqlcom.Close();
                        objsqlcom.Dispose(); 
                    return;
                }
            }
            catch (Exception ex)
            {
                // The reader is closed here only on error. The normal path closes it after a
                // successful Read.
                if (objsqlcom != null)
                {
                    // The reader may be open when an exception is thrown partway through filling
                    // the labels.
                    objsqlcom.Close();
                    objsqlcom.Dispose();
                }
                // The error is shown as a message and the labels keep whatever they held so far.
                cmnService.J_UserMessage(ex.Message);
            }
        }
        #endregion

        #region "Windows Form Designer generated code"
        /// <summary>
        /// Disposes the designer container when the form is disposed, then calls the base Form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Managed components are released only on an explicit dispose, not from the finalizer.
            if (disposing)
            {
                if (!(components == null))
                {
                    components.Dispose();
                }
            }
            // The base Form disposes its child controls, including the panel and its labels.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Container the designer uses for components that are not controls.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Thin black divider between the preview area and the navigation buttons.
        /// </summary>
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnPrevious;
        private System.Windows.Forms.Button btnNext;
        private System.Windows.Forms.Button btnClose;
        /// <summary>
        /// Cheque surface. All design coordinates are relative to this panel, and it takes the
        /// resized scanned image as its background.
        /// </summary>
        private System.Windows.Forms.Panel pnlPreview;
        private System.Windows.Forms.Label txtAcPayee1;
        private System.Windows.Forms.Label txtAmount;
        private System.Windows.Forms.Label txtInWords2;
        private System.Windows.Forms.Label txtInWords1;
        private System.Windows.Forms.Label txtPayee2;
        private System.Windows.Forms.Label txtPayee1;
        private System.Windows.Forms.Label txtDate;
        /// <summary>
        /// Full-width banner at the bottom of the panel that shows the current cheque number.
        /// </summary>
        private System.Windows.Forms.Label lblHide;
        private System.Windows.Forms.Button btnLast;
        private System.Windows.Forms.Button btnTop;
        /// <summary>
        /// Not-over label. Its font, position and text are reset at run time.
        /// </summary>
        private System.Windows.Forms.Label txtNotOver;
        /// <summary>
        /// Account payee mark from an embedded resource image. Its visibility is set per cheque in
        /// NavigateRecords.
        /// </summary>
        private System.Windows.Forms.PictureBox txtAcPayee;
        /// <summary>
        /// The eight single-character boxes txtD1 to txtY4 show the date in block-pattern mode and
        /// stay hidden otherwise.
        /// </summary>
        private System.Windows.Forms.Label txtY2;
        private System.Windows.Forms.Label txtY1;
        private System.Windows.Forms.Label txtM2;
        private System.Windows.Forms.Label txtM1;
        private System.Windows.Forms.Label txtD2;
        private System.Windows.Forms.Label txtD1;
        private System.Windows.Forms.Label txtY4;
        private System.Windows.Forms.Label txtY3;
        /// <summary>
        /// Shows the account number text that Load sets once.
        /// </summary>
        private System.Windows.Forms.Label txtAccountNumber;
        /// <summary>
        /// Holds the rubber stamp image as its background, sized from the configured stamp
        /// dimensions.
        /// </summary>
        private System.Windows.Forms.PictureBox txtRubberStamp;
        //NOTE: The following procedure is required by the Windows Form Designer
        //It can be modified using the Windows Form Designer.
        //Do not modify it using the code editor.
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TrnChequePrintPreview));
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnPrevious = new System.Windows.Forms.Button();
            this.btnNext = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.pnlPreview = new System.Windows.Forms.Panel();
            this.txtRubberStamp = new System.Windows.Forms.PictureBox();
            this.txtAccountNumber = new System.Windows.Forms.Label();
            this.txtY4 = new System.Windows.Forms.Label();
            this.txtY3 = new System.Windows.Forms.Label();
            this.txtY2 = new System.Windows.Forms.Label();
            this.txtY1 = new System.Windows.Forms.Label();
            this.txtM2 = new System.Windows.Forms.Label();
            this.txtM1 = new System.Windows.Forms.Label();
            this.txtD2 = new System.Windows.Forms.Label();
            this.txtD1 = new System.Windows.Forms.Label();
            this.txtAcPayee = new System.Windows.Forms.PictureBox();
            this.txtNotOver = new System.Windows.Forms.Label();
            this.lblHide = new System.Windows.Forms.Label();
            this.txtAcPayee1 = new System.Windows.Forms.Label();
            this.txtAmount = new System.Windows.Forms.Label();
            this.txtInWords2 = new System.Windows.Forms.Label();
            this.txtInWords1 = new System.Windows.Forms.Label();
            this.txtPayee2 = new System.Windows.Forms.Label();
            this.txtPayee1 = new System.Windows.Forms.Label();
            this.txtDate = new System.Windows.Forms.Label();
            this.btnLast = new System.Windows.Forms.Button();
            this.btnTop = new System.Windows.Forms.Button();
            this.pnlPreview.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtRubberStamp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAcPayee)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Black;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Location = new System.Drawing.Point(0, 371);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(833, 2);
            this.panel1.TabIndex = 0;
            // 
            // btnPrevious
            // 
            this.btnPrevious.Image = ((System.Drawing.Image)(resources.GetObject("btnPrevious.Image")));
            this.btnPrevious.Location = new System.Drawing.Point(351, 379);
            this.btnPrevious.Name = "btnPrevious";
            this.btnPrevious.Size = new System.Drawing.Size(32, 23);
            this.btnPrevious.TabIndex = 1;
            this.btnPrevious.UseVisualStyleBackColor = true;
            this.btnPrevious.MouseMove += new System.Windows.Forms.MouseEventHandler(this.btnPrevious_MouseMove);
            this.btnPrevious.Click += new System.EventHandler(this.btnPrevious_Click);
            // 
            // btnNext
            // 
            this.btnNext.Image = ((System.Drawing.Image)(resources.GetObject("btnNext.Image")));
            this.btnNext.Location = new System.Drawing.Point(384, 379);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(32, 23);
            this.btnNext.TabIndex = 0;
            this.btnNext.UseVisualStyleBackColor = true;
            this.btnNext.MouseMove += new System.Windows.Forms.MouseEventHandler(this.btnNext_MouseMove);
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.AliceBlue;
            this.btnClose.Location = new System.Drawing.Point(751, 379);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 4;
            this.btnClose.Text = "&Close";
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // pnlPreview
            // 
            this.pnlPreview.BackColor = System.Drawing.Color.White;
            this.pnlPreview.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.pnlPreview.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlPreview.Controls.Add(this.txtRubberStamp);
            this.pnlPreview.Controls.Add(this.txtAccountNumber);
            this.pnlPreview.Controls.Add(this.txtY4);
            this.pnlPreview.Controls.Add(this.txtY3);
            this.pnlPreview.Controls.Add(this.txtY2);
            this.pnlPreview.Controls.Add(this.txtY1);
            this.pnlPreview.Controls.Add(this.txtM2);
            this.pnlPreview.Controls.Add(this.txtM1);
            this.pnlPreview.Controls.Add(this.txtD2);
            this.pnlPreview.Controls.Add(this.txtD1);
            this.pnlPreview.Controls.Add(this.txtAcPayee);
            this.pnlPreview.Controls.Add(this.txtNotOver);
            this.pnlPreview.Controls.Add(this.lblHide);
            this.pnlPreview.Controls.Add(this.txtAcPayee1);
            this.pnlPreview.Controls.Add(this.txtAmount);
            this.pnlPreview.Controls.Add(this.txtInWords2);
            this.pnlPreview.Controls.Add(this.txtInWords1);
            this.pnlPreview.Controls.Add(this.txtPayee2);
            this.pnlPreview.Controls.Add(this.txtPayee1);
            this.pnlPreview.Controls.Add(this.txtDate);
            this.pnlPreview.Location = new System.Drawing.Point(0, 1);
            this.pnlPreview.Name = "pnlPreview";
            this.pnlPreview.Size = new System.Drawing.Size(832, 367);
            this.pnlPreview.TabIndex = 11;
            // 
            // txtRubberStamp
            // 
            this.txtRubberStamp.BackColor = System.Drawing.Color.Transparent;
            this.txtRubberStamp.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.txtRubberStamp.Location = new System.Drawing.Point(383, 208);
            this.txtRubberStamp.Name = "txtRubberStamp";
            this.txtRubberStamp.Size = new System.Drawing.Size(93, 50);
            this.txtRubberStamp.TabIndex = 37;
            this.txtRubberStamp.TabStop = false;
            // 
            // txtAccountNumber
            // 
            this.txtAccountNumber.AutoSize = true;
            this.txtAccountNumber.BackColor = System.Drawing.Color.Transparent;
            this.txtAccountNumber.Font = new System.Drawing.Font("Arial", 9F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtAccountNumber.Location = new System.Drawing.Point(288, 208);
            this.txtAccountNumber.Name = "txtAccountNumber";
            this.txtAccountNumber.Size = new System.Drawing.Size(41, 15);
            this.txtAccountNumber.TabIndex = 36;
            this.txtAccountNumber.Text = "label9";
            this.txtAccountNumber.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtY4
            // 
            this.txtY4.BackColor = System.Drawing.Color.Transparent;
            this.txtY4.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtY4.Location = new System.Drawing.Point(198, 29);
            this.txtY4.Name = "txtY4";
            this.txtY4.Size = new System.Drawing.Size(21, 15);
            this.txtY4.TabIndex = 35;
            this.txtY4.Text = "Y4";
            this.txtY4.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // txtY3
            // 
            this.txtY3.BackColor = System.Drawing.Color.Transparent;
            this.txtY3.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtY3.Location = new System.Drawing.Point(179, 29);
            this.txtY3.Name = "txtY3";
            this.txtY3.Size = new System.Drawing.Size(21, 15);
            this.txtY3.TabIndex = 34;
            this.txtY3.Text = "Y3";
            this.txtY3.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // txtY2
            // 
            this.txtY2.BackColor = System.Drawing.Color.Transparent;
            this.txtY2.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtY2.Location = new System.Drawing.Point(158, 29);
            this.txtY2.Name = "txtY2";
            this.txtY2.Size = new System.Drawing.Size(21, 15);
            this.txtY2.TabIndex = 33;
            this.txtY2.Text = "Y2";
            this.txtY2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // txtY1
            // 
            this.txtY1.BackColor = System.Drawing.Color.Transparent;
            this.txtY1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtY1.Location = new System.Drawing.Point(137, 29);
            this.txtY1.Name = "txtY1";
            this.txtY1.Size = new System.Drawing.Size(21, 15);
            this.txtY1.TabIndex = 32;
            this.txtY1.Text = "Y1";
            this.txtY1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // txtM2
            // 
            this.txtM2.BackColor = System.Drawing.Color.Transparent;
            this.txtM2.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtM2.Location = new System.Drawing.Point(113, 29);
            this.txtM2.Name = "txtM2";
            this.txtM2.Size = new System.Drawing.Size(24, 15);
            this.txtM2.TabIndex = 31;
            this.txtM2.Text = "M2";
            this.txtM2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // txtM1
            // 
            this.txtM1.BackColor = System.Drawing.Color.Transparent;
            this.txtM1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtM1.Location = new System.Drawing.Point(91, 29);
            this.txtM1.Name = "txtM1";
            this.txtM1.Size = new System.Drawing.Size(24, 15);
            this.txtM1.TabIndex = 30;
            this.txtM1.Text = "M1";
            this.txtM1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // txtD2
            // 
            this.txtD2.BackColor = System.Drawing.Color.Transparent;
            this.txtD2.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtD2.Location = new System.Drawing.Point(71, 29);
            this.txtD2.Name = "txtD2";
            this.txtD2.Size = new System.Drawing.Size(22, 15);
            this.txtD2.TabIndex = 29;
            this.txtD2.Text = "D2";
            this.txtD2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // txtD1
            // 
            this.txtD1.BackColor = System.Drawing.Color.Transparent;
            this.txtD1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtD1.Location = new System.Drawing.Point(48, 29);
            this.txtD1.Name = "txtD1";
            this.txtD1.Size = new System.Drawing.Size(22, 15);
            this.txtD1.TabIndex = 28;
            this.txtD1.Text = "D1";
            // 
            // txtAcPayee
            // 
            this.txtAcPayee.BackColor = System.Drawing.Color.Transparent;
            this.txtAcPayee.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("txtAcPayee.BackgroundImage")));
            this.txtAcPayee.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.txtAcPayee.Location = new System.Drawing.Point(427, 156);
            this.txtAcPayee.Name = "txtAcPayee";
            this.txtAcPayee.Size = new System.Drawing.Size(63, 19);
            this.txtAcPayee.TabIndex = 27;
            this.txtAcPayee.TabStop = false;
            // 
            // txtNotOver
            // 
            this.txtNotOver.AutoSize = true;
            this.txtNotOver.BackColor = System.Drawing.Color.Transparent;
            this.txtNotOver.Font = new System.Drawing.Font("Arial", 9F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtNotOver.Location = new System.Drawing.Point(288, 180);
            this.txtNotOver.Name = "txtNotOver";
            this.txtNotOver.Size = new System.Drawing.Size(41, 15);
            this.txtNotOver.TabIndex = 26;
            this.txtNotOver.Text = "label8";
            this.txtNotOver.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblHide
            // 
            this.lblHide.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lblHide.Font = new System.Drawing.Font("Calisto MT", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHide.Location = new System.Drawing.Point(0, 319);
            this.lblHide.Name = "lblHide";
            this.lblHide.Size = new System.Drawing.Size(828, 44);
            this.lblHide.TabIndex = 25;
            this.lblHide.Text = "Cheque No.";
            this.lblHide.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtAcPayee1
            // 
            this.txtAcPayee1.AutoSize = true;
            this.txtAcPayee1.BackColor = System.Drawing.Color.Transparent;
            this.txtAcPayee1.Font = new System.Drawing.Font("Arial", 9F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtAcPayee1.Location = new System.Drawing.Point(288, 160);
            this.txtAcPayee1.Name = "txtAcPayee1";
            this.txtAcPayee1.Size = new System.Drawing.Size(103, 15);
            this.txtAcPayee1.TabIndex = 24;
            this.txtAcPayee1.Text = "ACCOUNT PAYEE";
            this.txtAcPayee1.Visible = false;
            // 
            // txtAmount
            // 
            this.txtAmount.AutoSize = true;
            this.txtAmount.BackColor = System.Drawing.Color.Transparent;
            this.txtAmount.Location = new System.Drawing.Point(288, 141);
            this.txtAmount.Name = "txtAmount";
            this.txtAmount.Size = new System.Drawing.Size(41, 15);
            this.txtAmount.TabIndex = 23;
            this.txtAmount.Text = "label7";
            // 
            // txtInWords2
            // 
            this.txtInWords2.AutoSize = true;
            this.txtInWords2.BackColor = System.Drawing.Color.Transparent;
            this.txtInWords2.Location = new System.Drawing.Point(288, 122);
            this.txtInWords2.Name = "txtInWords2";
            this.txtInWords2.Size = new System.Drawing.Size(41, 15);
            this.txtInWords2.TabIndex = 22;
            this.txtInWords2.Text = "label8";
            // 
            // txtInWords1
            // 
            this.txtInWords1.AutoSize = true;
            this.txtInWords1.BackColor = System.Drawing.Color.Transparent;
            this.txtInWords1.Location = new System.Drawing.Point(288, 101);
            this.txtInWords1.Name = "txtInWords1";
            this.txtInWords1.Size = new System.Drawing.Size(41, 15);
            this.txtInWords1.TabIndex = 21;
            this.txtInWords1.Text = "label4";
            // 
            // txtPayee2
            // 
            this.txtPayee2.AutoSize = true;
            this.txtPayee2.BackColor = System.Drawing.Color.Transparent;
            this.txtPayee2.Location = new System.Drawing.Point(288, 84);
            this.txtPayee2.Name = "txtPayee2";
            this.txtPayee2.Size = new System.Drawing.Size(41, 15);
            this.txtPayee2.TabIndex = 20;
            this.txtPayee2.Text = "label3";
            // 
            // txtPayee1
            // 
            this.txtPayee1.AutoSize = true;
            this.txtPayee1.BackColor = System.Drawing.Color.Transparent;
            this.txtPayee1.Location = new System.Drawing.Point(288, 65);
            this.txtPayee1.Name = "txtPayee1";
            this.txtPayee1.Size = new System.Drawing.Size(41, 15);
            this.txtPayee1.TabIndex = 19;
            this.txtPayee1.Text = "label1";
            // 
            // txtDate
            // 
            this.txtDate.AutoSize = true;
            this.txtDate.BackColor = System.Drawing.Color.Transparent;
            this.txtDate.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDate.Location = new System.Drawing.Point(288, 46);
            this.txtDate.Name = "txtDate";
            this.txtDate.Size = new System.Drawing.Size(41, 15);
            this.txtDate.TabIndex = 18;
            this.txtDate.Text = "label1";
            // 
            // btnLast
            // 
            this.btnLast.Image = ((System.Drawing.Image)(resources.GetObject("btnLast.Image")));
            this.btnLast.Location = new System.Drawing.Point(417, 379);
            this.btnLast.Name = "btnLast";
            this.btnLast.Size = new System.Drawing.Size(32, 23);
            this.btnLast.TabIndex = 3;
            this.btnLast.UseVisualStyleBackColor = true;
            this.btnLast.MouseMove += new System.Windows.Forms.MouseEventHandler(this.btnLast_MouseMove);
            this.btnLast.Click += new System.EventHandler(this.btnLast_Click);
            // 
            // btnTop
            // 
            this.btnTop.Image = ((System.Drawing.Image)(resources.GetObject("btnTop.Image")));
            this.btnTop.Location = new System.Drawing.Point(318, 379);
            this.btnTop.Name = "btnTop";
            this.btnTop.Size = new System.Drawing.Size(32, 23);
            this.btnTop.TabIndex = 2;
            this.btnTop.UseVisualStyleBackColor = true;
            this.btnTop.MouseMove += new System.Windows.Forms.MouseEventHandler(this.btnTop_MouseMove);
            this.btnTop.Click += new System.EventHandler(this.btnTop_Click);
            // 
            // TrnChequePrintPreview  
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(834, 409);

            this.Controls.Add(this.btnTop);
            this.Controls.Add(this.btnLast);
            this.Controls.Add(this.pnlPreview);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnNext);
            this.Controls.Add(this.btnPrevious);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "TrnChequePrintPreview";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.TrnChequePrintPreview_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.TrnChequePrintPreview_FormClosed);
            this.pnlPreview.ResumeLayout(false);
            this.pnlPreview.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtRubberStamp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAcPayee)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
