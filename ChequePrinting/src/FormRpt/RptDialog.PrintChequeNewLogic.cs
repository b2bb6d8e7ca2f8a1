/*
 * Lays out and prints one or more cheques from a single cheque book header. PrintChequeNewLogic
 * reads a cheque design row and moves and sizes each field of the crPrintCheque report to match
 * it. It then fills per-cheque text into the temporary print table that the report reads. Layout
 * comes first: offsets are chosen from the page orientation and paper-feeder settings and added to
 * every stored position. The data pass wraps payee names and amount-in-words onto two lines,
 * formats amounts and splits the date into single characters, all inside one database transaction;
 * after the commit a trial branch may stop or trim the cheque list, and the report is printed or
 * previewed through the form's rptcls, strQueryString and prntDialog.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Drawing;
using System.Resources;
using System.IO;

using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using CrystalDecisions.Windows.Forms;
using Excel = Microsoft.Office.Interop.Excel;
using CrystalDecisions;

using ChequePrinting;
using ChequePrinting.Classes;
using ChequePrinting.Reports.Transaction;



namespace ChequePrinting.FormRpt
{
    public partial class RptDialog : Form
    {

        /// <summary>
        /// Returns true once the report has been handed to its output, and also when the output
        /// setting matches neither branch. Returns false on any failed step. ChequeDesignID selects
        /// the design row and HeaderID the cheque book header. ChequeNo is a comma-separated list
        /// placed as it stands inside SQL IN (...) clauses, so it must already be in SQL list form.
        /// blnTempChequeDesign picks the fine-tune design table and also turns off the rubber-stamp
        /// size adjustment further down.
        /// </summary>
        public bool PrintChequeNewLogic(long ChequeDesignID, long HeaderID, string ChequeNo,bool blnTempChequeDesign)
        {
            // Every exception below lands in the single catch, which rolls back and shows a
            // message. That includes a report object name missing from section 2 and a failed cast
            // to TextObject, FieldObject or BlobFieldObject.
            try
            {
                IDataReader loDataReader;

                // Fixed design size, used only to work out the page shifts. Both are set again to
                // the same constants inside the design loop.
                double dblDesignHeight = 0;
                double dblDesignWidth = 0;

                // Offsets added to every field's stored top and left. They stay 0 unless the
                // orientation or page-feeder settings set them.
                double dblHShift = 0;
                double dblVShift = 0;

                long lngAccountPayeeTextWidth = 0;
                long lngInwords1TextWidth = 0;
                long lngDateWidth = 0;

                // Taken from the design's BLOCK_PATTERN. A value of 1 prints the date as eight
                // separate character fields, both in the layout and in the per-cheque date update.
                int intBlockPattern = 0;

                // Set to true when any selected cheque in the temp print table has INCOMPLETE_FLAG
                // = 1. It gates both the NOT OVER field and the NOT_OVER_AMOUNT resets.
                bool blnIncompleteChequeExist = false;

                // Hold the date characters written to CHEQUE_DATE_D1 through CHEQUE_DATE_Y4.
                // strStyle first holds the whole digit string and is reused for the last character
                // once the others have been taken from it.
                string strStyle = "";
                string strStyleOne = "";
                string strStyleTwo = "";
                string strStyleThree = "";
                string strStyleFour = "";
                string strStyleFive = "";
                string strStyleSix = "";
                string strStyleSeven = "";

                // Table and key column of the design query. They are chosen together so the WHERE
                // clause always names a column of the selected table.
                string strCD;
                string strCDID;

                // Filled only when the stamp is shown. Width and height come from the account and
                // are converted with T_pMmToPixel when the image object is sized.
                string strRubberStampFile = "";
                double dblRubberStampWidth = 0;
                double dblRubberStampHeight = 0;
                int intDisplayRubberStamp = 0;

                // The fine-tune table name comes from a setting, while the permanent design table
                // name is fixed.
                if (blnTempChequeDesign == true)
                {
                    strCD = CP.T_ptblTEMP_CHEQUE_DESIGN_FINE_TUNE;
                    strCDID = "CHEQUE_DESIGN_FINE_TUNE_ID";
                }
                else
                {
                    strCD = "MST_CHEQUE_DESIGN";
                    strCDID = "CHEQUE_DESIGN_ID";
                }

                //******************Start Setup*******************************
                if (!ChequePrinting.GetSetup()) return false;
                //******************End Print Setup***************************

                if (CP.T_pDisplayRubberStamp == "Yes")
                {
                    // The stamp shows only when the setting is Yes and the design linked to the
                    // header has RUBBER_STAMP_VISIBLE above 0. The header's own
                    // RUBBER_STAMP_VISIBLE must also be above 0. The second query runs only when
                    // the first passed, so intDisplayRubberStamp ends up positive only if both
                    // flags are.
                    intDisplayRubberStamp =cmnService.J_ReturnInt32Value(Convert.ToString(dmlService.J_ExecSqlReturnScalar(
                        @"SELECT MST_CHEQUE_DESIGN.RUBBER_STAMP_VISIBLE FROM TRN_CHEQUE_BOOK_HEADER,MST_CHEQUE_DESIGN WHERE TRN_CHEQUE_BOOK_HEADER.CHEQUE_DESIGN_ID = MST_CHEQUE_DESIGN.CHEQUE_DESIGN_ID AND TRN_CHEQUE_BOOK_HEADER.CHEQUE_HEADER_ID = " + HeaderID)));

                    if (intDisplayRubberStamp >0)
                        intDisplayRubberStamp = cmnService.J_ReturnInt32Value(Convert.ToString(dmlService.J_ExecSqlReturnScalar(
                            @"SELECT RUBBER_STAMP_VISIBLE FROM TRN_CHEQUE_BOOK_HEADER WHERE TRN_CHEQUE_BOOK_HEADER.CHEQUE_HEADER_ID = " + HeaderID)));

                    if (intDisplayRubberStamp>0)
                    {
                        // Path, height and width come from the account that owns the cheque book
                        // header. The path is resolved under the scanned-image folder, which
                        // itself sits under the application start-up folder.
                        strRubberStampFile = Convert.ToString(dmlService.J_ExecSqlReturnScalar(
                            @"SELECT RUBBER_STAMP_PATH FROM MST_ACCOUNT,TRN_CHEQUE_BOOK_HEADER WHERE MST_ACCOUNT.ACCOUNT_ID = TRN_CHEQUE_BOOK_HEADER.ACCOUNT_ID AND TRN_CHEQUE_BOOK_HEADER.CHEQUE_HEADER_ID = " + HeaderID));

                        dblRubberStampHeight = cmnService.J_ReturnDoubleValue(Convert.ToString(dmlService.J_ExecSqlReturnScalar(
                            @"SELECT RUBBER_STAMP_HEIGHT FROM MST_ACCOUNT,TRN_CHEQUE_BOOK_HEADER WHERE MST_ACCOUNT.ACCOUNT_ID = TRN_CHEQUE_BOOK_HEADER.ACCOUNT_ID AND TRN_CHEQUE_BOOK_HEADER.CHEQUE_HEADER_ID = " + HeaderID)));

                        dblRubberStampWidth = cmnService.J_ReturnDoubleValue(Convert.ToString(dmlService.J_ExecSqlReturnScalar(
                            @"SELECT RUBBER_STAMP_WIDTH FROM MST_ACCOUNT,TRN_CHEQUE_BOOK_HEADER WHERE MST_ACCOUNT.ACCOUNT_ID = TRN_CHEQUE_BOOK_HEADER.ACCOUNT_ID AND TRN_CHEQUE_BOOK_HEADER.CHEQUE_HEADER_ID = " + HeaderID)));

                        // If the file is missing, the image column is left untouched. The report
                        // object is still positioned and sized below, because that step depends
                        // only on intDisplayRubberStamp.
                        if (cmnService.J_IsFileExist(Path.Combine(System.Windows.Forms.Application.StartupPath, Path.Combine(CP.T_pSCANNED_IMAGE_FOLDER, strRubberStampFile))))
                        {
                            // Loads the stamp file into the RUBBER_STAMP_IMAGE column of the temp
                            // print table. The final report query selects that column for the blob
                            // field.
                            ChequePrinting.InsertImageFileToTable(Path.Combine(Application.StartupPath,
                                Path.Combine(CP.T_pSCANNED_IMAGE_FOLDER,
                                strRubberStampFile)), CP.T_ptblTEMP_CHEQUE_PRINT, "RUBBER_STAMP_IMAGE");
                        }

                    }

                }

                // A fresh report instance goes into the form field rptcls. The layout code edits
                // it here, and the output step later prints or previews it.
                rptcls = new crPrintCheque();

                // Font shared by most fields. It is built as a plain font first, then rebuilt when
                // the style setting is Bold, Italic or Regular. Any other style value keeps the
                // first font.
                FontFamily fmFontName = new FontFamily(CP.T_pFontName);
                Font fntNew = new Font(fmFontName, cmnService.J_ReturnInt64Value(CP.T_pFontSize));

                if (CP.T_pFontStyle == "Bold")
                    fntNew = new Font(fmFontName, cmnService.J_ReturnInt64Value(CP.T_pFontSize), FontStyle.Bold);
                else if (CP.T_pFontStyle == "Italic")
                    fntNew = new Font(fmFontName, cmnService.J_ReturnInt64Value(CP.T_pFontSize), FontStyle.Italic);
                else if (CP.T_pFontStyle == "Regular")
                    fntNew = new Font(fmFontName, cmnService.J_ReturnInt64Value(CP.T_pFontSize), FontStyle.Regular);

                // The account number prints only when the setting is Yes and the header's
                // ACCOUNT_NO_VISIBLE is above 0.
                bool blnDisplayAccountNo = false;
                if (CP.T_pDisplayAccountNumber == "Yes")
                {
                    if (dmlService.J_ReturnId("SELECT ACCOUNT_NO_VISIBLE FROM TRN_CHEQUE_BOOK_HEADER WHERE CHEQUE_HEADER_ID = " + HeaderID) > 0) blnDisplayAccountNo = true;
                }


                // SELECT Cheque Design

                if (dmlService.J_IsRecordExist(CP.T_ptblTEMP_CHEQUE_PRINT, "CHEQUE_BOOK_HEADER_ID = " +
                            HeaderID + " AND CHEQUE_NO IN (" + ChequeNo + ") AND INCOMPLETE_FLAG = 1"))
                    blnIncompleteChequeExist = true;

                // Reads every position, width and visibility column of the chosen design. The
                // *_VISIBILE columns are later compared with the string "1", so any other value
                // hides the field. RUBBER_STAMP_TOP and RUBBER_STAMP_LEFT anchor the stamp image.
                strSQL = @"SELECT 
                                    [CHEQUE_DESIGN_IDENTIFIER],
                                    [ACCOUNT_PAYEE_TOP],
                                    [ACCOUNT_PAYEE_LEFT],
                                    [ACCOUNT_PAYEE_WIDTH],
                                    [ACCOUNT_PAYEE_VISIBILE],
                                    [DATE_TOP],
                                    [DATE_LEFT],
                                    [DATE_WIDTH],
                                    [DATE_VISIBILE],
                                    [PAYEE_LINE1_TOP],
                                    [PAYEE_LINE1_LEFT],
                                    [PAYEE_LINE1_WIDTH],
                                    [PAYEE_LINE1_VISIBILE],
                                    [PAYEE_LINE2_TOP],
                                    [PAYEE_LINE2_LEFT],
                                    [PAYEE_LINE2_WIDTH],
                                    [PAYEE_LINE2_VISIBILE],
                                    [BEARER_TOP],
                                    [BEARER_LEFT],
                                    [BEARER_WIDTH],
                                    [BEARER_VISIBILE],
                                    [INWORDS1_TOP],
                                    [INWORDS1_LEFT],
                                    [INWORDS1_WIDTH],
                                    [INWORDS1_VISIBILE],
                                    [INWORDS2_TOP],
                                    [INWORDS2_LEFT],
                                    [INWORDS2_WIDTH],
                                    [INWORDS2_VISIBILE],
                                    [AMOUNT_TOP],
                                    [AMOUNT_LEFT],
                                    [AMOUNT_WIDTH],
                                    [AMOUNT_VISIBILE],
                                    [COMPANY_NAME_TOP],
                                    [COMPANY_NAME_LEFT],
                                    [COMPANY_NAME_WIDTH],
                                    [COMPANY_NAME_VISIBILE],
                                    [DESIGNATION_TOP],
                                    [DESIGNATION_LEFT],
                                    [DESIGNATION_WIDTH],
                                    [DESIGNATION_VISIBILE],
                                    [ACCOUNT_NO_TOP],
                                    [ACCOUNT_NO_LEFT],
                                    [ACCOUNT_NO_WIDTH],
                                    [ACCOUNT_NO_VISIBILE],
                                    [RESPONSIBLE_PERSON_TOP],
                                    [RESPONSIBLE_PERSON_LEFT],
                                    [RESPONSIBLE_PERSON_WIDTH],
                                    [RESPONSIBLE_PERSON_VISIBILE],
                                    [IMAGE_HEIGHT],
                                    [IMAGE_WIDTH],
                                    [NOT_OVER_TOP],
                                    [NOT_OVER_LEFT],
                                    [NOT_OVER_WIDTH],
                                    [NOT_OVER_VISIBLE],
                                    [BLOCK_PATTERN],
                                    [RUBBER_STAMP_TOP],
                                    [RUBBER_STAMP_LEFT]
                                    FROM " + strCD + " WHERE " + strCDID + " = " + ChequeDesignID;

                // A null reader ends the method with false before anything is printed. No
                // transaction has been opened at this point.
                loDataReader = dmlService.J_ExecSqlReturnReader(strSQL);
                if (loDataReader == null) return false;

                // Each design row rewrites the same report objects, so with several rows the last
                // one wins. With no rows, the report keeps whatever layout its template has.
                while (loDataReader.Read())
                {

                    // Worked example: with T_pA4BigSide 297 and T_pA4SmallSide 210, landscape
                    // gives an H shift of 297 - 203 = 94 and a V shift of (210 - 93) / 2 = 58.5.
                    // Portrait gives an H shift of (210 - 203) / 2 = 3.5 and a V shift of 0.
                    dblDesignHeight = 93;
                    dblDesignWidth = 203;

                    // Landscape pushes the design to the far end of the long side and centres it
                    // on the short side. Portrait centres it across the short side only. The
                    // report's paper orientation is set to match. With any other orientation
                    // value, both shifts stay 0 and the template's orientation is kept.
                    if (CP.T_pChequeOrientation == "Landscape")
                    {


                        dblHShift = CP.T_pA4BigSide - dblDesignWidth;
                        dblVShift = (CP.T_pA4SmallSide - dblDesignHeight) / 2;

                        rptcls.PrintOptions.PaperOrientation = PaperOrientation.Landscape;

                    }
                    else if (CP.T_pChequeOrientation == "Portrait")
                    {

                        dblHShift = (CP.T_pA4SmallSide - dblDesignWidth) / 2;
                        dblVShift = 0;

                        rptcls.PrintOptions.PaperOrientation = PaperOrientation.Portrait;
                    }



                    // The feeder pair runs after the orientation step, so its values win. CRL 1
                    // with TB 4 keeps both shifts, with TB 3 zeroes the vertical shift, and with
                    // TB 5 moves it to the far edge of the short side. CRL 2 also zeroes the
                    // horizontal shift for TB 3, 4 and 5. Any other pair leaves the orientation
                    // shifts.
                    if (CP.T_pPAGE_FEEDER_CRL == 1 && CP.T_pPAGE_FEEDER_TB == 4)
                    {

                    }
                    else if (CP.T_pPAGE_FEEDER_CRL == 1 && CP.T_pPAGE_FEEDER_TB == 3)
                    {
                        dblVShift = 0;
                    }
                    else if (CP.T_pPAGE_FEEDER_CRL == 1 && CP.T_pPAGE_FEEDER_TB == 5)
                    {
                        // Example: with a small side of 210, the vertical shift becomes 210 - 93 =
                        // 117.
                        dblVShift = CP.T_pA4SmallSide - dblDesignHeight;
                    }
                    else if (CP.T_pPAGE_FEEDER_CRL == 2 && CP.T_pPAGE_FEEDER_TB == 3)
                    {
                        dblHShift = 0;
                        dblVShift = 0;
                    }
                    else if (CP.T_pPAGE_FEEDER_CRL == 2 && CP.T_pPAGE_FEEDER_TB == 4)
                    {
                        dblHShift = 0;
                    }
                    else if (CP.T_pPAGE_FEEDER_CRL == 2 && CP.T_pPAGE_FEEDER_TB == 5)
                    {
                        dblHShift = 0;
                        dblVShift = CP.T_pA4SmallSide - dblDesignHeight;
                    }


                    // Every placed field uses top = (stored top + V shift × T_pMmToPixel) × 15,
                    // rounded to an int, and left likewise with the H shift. Only the shift is
                    // converted with T_pMmToPixel; the stored value is added as it stands. The ×15
                    // scales the result into the twip units Crystal Reports objects use. Example:
                    // stored top 40, V shift 58.5 and T_pMmToPixel 4 give (40 + 234) × 15 = 4110.
                    TextObject txt_AccountPayee = (TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtAccountPayee"];
                    txt_AccountPayee.Top = (int)System.Math.Round((cmnService.J_ReturnDoubleValue(Convert.ToString(loDataReader["ACCOUNT_PAYEE_TOP"])) + dblVShift * CP.T_pMmToPixel) * 15);
                    txt_AccountPayee.Left = (int)System.Math.Round((cmnService.J_ReturnDoubleValue(Convert.ToString(loDataReader["ACCOUNT_PAYEE_LEFT"])) + dblHShift * CP.T_pMmToPixel) * 15);

                    // The same variable is reused for txtAndCo, which takes the same top and left.
                    // Only this second object also receives the design width and the shared font.
                    txt_AccountPayee = (TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtAndCo"];
                    txt_AccountPayee.Top = (int)System.Math.Round((cmnService.J_ReturnDoubleValue(Convert.ToString(loDataReader["ACCOUNT_PAYEE_TOP"])) + dblVShift * CP.T_pMmToPixel) * 15);
                    txt_AccountPayee.Left = (int)System.Math.Round((cmnService.J_ReturnDoubleValue(Convert.ToString(loDataReader["ACCOUNT_PAYEE_LEFT"])) + dblHShift * CP.T_pMmToPixel) * 15);
                    txt_AccountPayee.Width = (int)System.Math.Round(cmnService.J_ReturnDoubleValue(Convert.ToString(loDataReader["ACCOUNT_PAYEE_WIDTH"])) * 15);

                    txt_AccountPayee.ApplyFont(fntNew);

                    
                    // Read here because it picks the date layout now and later decides whether the
                    // per-cheque date characters are written.
                    intBlockPattern = cmnService.J_ReturnInt16Value(Convert.ToString(loDataReader["BLOCK_PATTERN"]));

                    // DATE_VISIBILE gates all date output. When it is not "1", the outer else
                    // suppresses CHEQUEDATE and all eight character fields.
                    if (Convert.ToString(loDataReader["DATE_VISIBILE"]) == "1")
                    {
                        if (intBlockPattern == 1)
                        {

                            // In block mode the single CHEQUEDATE field is hidden. The date width
                            // is then split across eight fields, D1, D2, M1, M2, Y1, Y2, Y3 and
                            // Y4, placed side by side.
                            FieldObject fld = (FieldObject)rptcls.ReportDefinition.Sections[2].ReportObjects["CHEQUEDATE"];
                            fld.ObjectFormat.EnableSuppress = true;

                            

                            lngDateWidth = cmnService.J_ReturnInt32Value(Convert.ToString(loDataReader["DATE_WIDTH"]));

                            fld = (FieldObject)rptcls.ReportDefinition.Sections[2].ReportObjects["D1"];

                            fld.Top = (int)System.Math.Round((cmnService.J_ReturnDoubleValue(Convert.ToString(loDataReader["DATE_TOP"])) + dblVShift * CP.T_pMmToPixel) * 15);
                            fld.Left = (int)System.Math.Round((cmnService.J_ReturnDoubleValue(Convert.ToString(loDataReader["DATE_LEFT"])) + dblHShift * CP.T_pMmToPixel) * 15);
                            // Each box is DATE_WIDTH × 15 / 8 wide, rounded as a double, while the
                            // left offsets use lngDateWidth × 15 / 8 in whole-number arithmetic.
                            // Example: DATE_WIDTH 100 gives boxes round(187.5) = 188 wide and a
                            // step of 1500 / 8 = 187. M1 therefore sits 374 right of D1, and Y4
                            // sits 1309 right of D1.
                            fld.Width = (int)System.Math.Round(cmnService.J_ReturnDoubleValue(Convert.ToString(loDataReader["DATE_WIDTH"])) * 15 / 8);

                            fld.ApplyFont(fntNew);

                            fld = (FieldObject)rptcls.ReportDefinition.Sections[2].ReportObjects["D2"];

                            fld.Top = (int)System.Math.Round((cmnService.J_ReturnDoubleValue(Convert.ToString(loDataReader["DATE_TOP"])) + dblVShift * CP.T_pMmToPixel) * 15);
                            fld.Left = (int)System.Math.Round((cmnService.J_ReturnDoubleValue(Convert.ToString(loDataReader["DATE_LEFT"])) + dblHShift * CP.T_pMmToPixel) * 15 + lngDateWidth * 15 / 8);
                            fld.Width = (int)System.Math.Round(cmnService.J_ReturnDoubleValue(Convert.ToString(loDataReader["DATE_WIDTH"])) * 15 / 8);

                            fld.ApplyFont(fntNew);

                            fld = (FieldObject)rptcls.ReportDefinition.Sections[2].ReportObjects["M1"];

                            fld.Top = (int)System.Math.Round((cmnService.J_ReturnDoubleValue(Convert.ToString(loDataReader["DATE_TOP"])) + dblVShift * CP.T_pMmToPixel) * 15);
                            fld.Left = (int)System.Math.Round((cmnService.J_ReturnDoubleValue(Convert.ToString(loDataReader["DATE_LEFT"])) + dblHShift * CP.T_pMmToPixel) * 15 + lngDateWidth * 15 / 8 * 2);
                            fld.Width = (int)System.Math.Round(cmnService.J_ReturnDoubleValue(Convert.ToString(loDataReader["DATE_WIDTH"])) * 15 / 8);

                            fld.ApplyFont(fntNew);

                            fld = (FieldObject)rptcls.ReportDefinition.Sections[2].ReportObjects["M2"];

                            fld.Top = (int)System.Math.Round((cmnService.J_ReturnDoubleValue(Convert.ToString(loDataReader["DATE_TOP"])) + dblVShift * CP.T_pMmToPixel) * 15);
                            fld.Left = (int)System.Math.Round((cmnService.J_ReturnDoubleValue(Convert.ToString(loDataReader["DATE_LEFT"])) + dblHShift * CP.T_pMmToPixel) * 15 + lngDateWidth * 15 / 8 * 3);
                            fld.Width = (int)System.Math.Round(cmnService.J_ReturnDoubleValue(Convert.ToString(loDataReader["DATE_WIDTH"])) * 15 / 8);

                            fld.ApplyFont(fntNew);

                            fld = (FieldObject)rptcls.ReportDefinition.Sections[2].ReportObjects["Y1"];

                            fld.Top = (int)System.Math.Round((cmnService.J_ReturnDoubleValue(Convert.ToString(loDataReader["DATE_TOP"])) + dblVShift * CP.T_pMmToPixel) * 15);
                            fld.Left = (int)System.Math.Round((cmnService.J_ReturnDoubleValue(Convert.ToString(loDataReader["DATE_LEFT"])) + dblHShift * CP.T_pMmToPixel) * 15 + lngDateWidth * 15 / 8 * 4);
                            fld.Width = (int)System.Math.Round(cmnService.J_ReturnDoubleValue(Convert.ToString(loDataReader["DATE_WIDTH"])) * 15 / 8);

                            fld.ApplyFont(fntNew);

                            fld = (FieldObject)rptcls.ReportDefinition.Sections[2].ReportObjects["Y2"];

                            fld.Top = (int)System.Math.Round((cmnService.J_ReturnDoubleValue(Convert.ToString(loDataReader["DATE_TOP"])) + dblVShift * CP.T_pMmToPixel) * 15);
                            fld.Left = (int)System.Math.Round((cmnService.J_ReturnDoubleValue(Convert.ToString(loDataReader["DATE_LEFT"])) + dblHShift * CP.T_pMmToPixel) * 15 + lngDateWidth * 15 / 8 * 5);
                            fld.Width = (int)System.Math.Round(cmnService.J_ReturnDoubleValue(Convert.ToString(loDataReader["DATE_WIDTH"])) * 15 / 8);

                            fld.ApplyFont(fntNew);

                            fld = (FieldObject)rptcls.ReportDefinition.Sections[2].ReportObjects["Y3"];

                            fld.Top = (int)System.Math.Round((cmnService.J_ReturnDoubleValue(Convert.ToString(loDataReader["DATE_TOP"])) + dblVShift * CP.T_pMmToPixel) * 15);
                            fld.Left = (int)System.Math.Round((cmnService.J_ReturnDoubleValue(Convert.ToString(loDataReader["DATE_LEFT"])) + dblHShift * CP.T_pMmToPixel) * 15 + lngDateWidth * 15 / 8 * 6);
                            fld.Width = (int)System.Math.Round(cmnService.J_ReturnDoubleValue(Convert.ToString(loDataReader["DATE_WIDTH"])) * 15 / 8);

                            fld.ApplyFont(fntNew);

                            fld = (FieldObject)rptcls.ReportDefinition.Sections[2].ReportObjects["Y4"];

                            fld.Top = (int)System.Math.Round((cmnService.J_ReturnDoubleValue(Convert.ToString(loDataReader["DATE_TOP"])) + dblVShift * CP.T_pMmToPixel) * 15);
                            fld.Left = (int)System.Math.Round((cmnService.J_ReturnDoubleValue(Convert.ToString(loDataReader["DATE_LEFT"])) + dblHShift * CP.T_pMmToPixel) * 15 + lngDateWidth * 15 / 8 * 7);
                            fld.Width = (int)System.Math.Round(cmnService.J_ReturnDoubleValue(Convert.ToString(loDataReader["DATE_WIDTH"])) * 15 / 8);

                            fld.ApplyFont(fntNew);
                        }
                        else
                        {

                            // Without the block pattern, the eight character fields are hidden and
                            // the single CHEQUEDATE field is laid out over the full date width.
                            FieldObject fld = (FieldObject)rptcls.ReportDefinition.Sections[2].ReportObjects["D1"];
                            fld.ObjectFormat.EnableSuppress = true;

                            fld = (FieldObject)rptcls.ReportDefinition.Sections[2].ReportObjects["D2"];
                            fld.ObjectFormat.EnableSuppress = true;

                            fld = (FieldObject)rptcls.ReportDefinition.Sections[2].ReportObjects["M1"];
                            fld.ObjectFormat.EnableSuppress = true;

                            fld = (FieldObject)rptcls.ReportDefinition.Sections[2].ReportObjects["M2"];
                            fld.ObjectFormat.EnableSuppress = true;

                            fld = (FieldObject)rptcls.ReportDefinition.Sections[2].ReportObjects["Y1"];
                            fld.ObjectFormat.EnableSuppress = true;

                            fld = (FieldObject)rptcls.ReportDefinition.Sections[2].ReportObjects["Y2"];
                            fld.ObjectFormat.EnableSuppress = true;

                            fld = (FieldObject)rptcls.ReportDefinition.Sections[2].ReportObjects["Y3"];
                            fld.ObjectFormat.EnableSuppress = true;

                            fld = (FieldObject)rptcls.ReportDefinition.Sections[2].ReportObjects["Y4"];
                            fld.ObjectFormat.EnableSuppress = true;


                            fld = (FieldObject)rptcls.ReportDefinition.Sections[2].ReportObjects["CHEQUEDATE"];

                            if (Convert.ToString(loDataReader["DATE_VISIBILE"]) == "1")
                            {
                                fld.Top = (int)System.Math.Round((cmnService.J_ReturnDoubleValue(Convert.ToString(loDataReader["DATE_TOP"])) + dblVShift * CP.T_pMmToPixel) * 15);
                                fld.Left = (int)System.Math.Round((cmnService.J_ReturnDoubleValue(Convert.ToString(loDataReader["DATE_LEFT"])) + dblHShift * CP.T_pMmToPixel) * 15);
                                fld.Width = (int)System.Math.Round(cmnService.J_ReturnDoubleValue(Convert.ToString(loDataReader["DATE_WIDTH"])) * 15);

                                fld.ApplyFont(fntNew);
                            }
                            else
                                fld.ObjectFormat.EnableSuppress = true;

                        }
                    }
                    else
                    {

                        // Date hidden: all nine date objects are suppressed, so none of them
                        // print.
                        FieldObject fld = (FieldObject)rptcls.ReportDefinition.Sections[2].ReportObjects["D1"];
                        fld.ObjectFormat.EnableSuppress = true;

                        fld = (FieldObject)rptcls.ReportDefinition.Sections[2].ReportObjects["D2"];
                        fld.ObjectFormat.EnableSuppress = true;

                        fld = (FieldObject)rptcls.ReportDefinition.Sections[2].ReportObjects["M1"];
                        fld.ObjectFormat.EnableSuppress = true;

                        fld = (FieldObject)rptcls.ReportDefinition.Sections[2].ReportObjects["M2"];
                        fld.ObjectFormat.EnableSuppress = true;

                        fld = (FieldObject)rptcls.ReportDefinition.Sections[2].ReportObjects["Y1"];
                        fld.ObjectFormat.EnableSuppress = true;

                        fld = (FieldObject)rptcls.ReportDefinition.Sections[2].ReportObjects["Y2"];
                        fld.ObjectFormat.EnableSuppress = true;

                        fld = (FieldObject)rptcls.ReportDefinition.Sections[2].ReportObjects["Y3"];
                        fld.ObjectFormat.EnableSuppress = true;

                        fld = (FieldObject)rptcls.ReportDefinition.Sections[2].ReportObjects["Y4"];
                        fld.ObjectFormat.EnableSuppress = true;

                        fld = (FieldObject)rptcls.ReportDefinition.Sections[2].ReportObjects["CHEQUEDATE"];
                        fld.ObjectFormat.EnableSuppress = true;

                    }


                    FieldObject Payee = (FieldObject)rptcls.ReportDefinition.Sections[2].ReportObjects["PAYEENAME"];

                    // Hidden fields are suppressed rather than moved. They keep their template
                    // position but do not print; the same pattern holds for each field below.
                    if (Convert.ToString(loDataReader["PAYEE_LINE1_VISIBILE"]) == "1")
                    {
                        Payee.Top = (int)System.Math.Round((cmnService.J_ReturnDoubleValue(Convert.ToString(loDataReader["PAYEE_LINE1_TOP"])) + dblVShift * CP.T_pMmToPixel) * 15);
                        Payee.Left = (int)System.Math.Round((cmnService.J_ReturnDoubleValue(Convert.ToString(loDataReader["PAYEE_LINE1_LEFT"])) + dblHShift * CP.T_pMmToPixel) * 15);
                        Payee.Width = (int)System.Math.Round(cmnService.J_ReturnDoubleValue(Convert.ToString(loDataReader["PAYEE_LINE1_WIDTH"])) * 15);

                        lngAccountPayeeTextWidth = (int)System.Math.Round(cmnService.J_ReturnDoubleValue(Convert.ToString(loDataReader["PAYEE_LINE1_WIDTH"])));

                        Payee.ApplyFont(fntNew);
                    }
                    else
                        Payee.ObjectFormat.EnableSuppress = true;


                    // The variable is reused for PAYEENAME2, which shows the overflow text split
                    // off the payee name in the data pass.
                    Payee = (FieldObject)rptcls.ReportDefinition.Sections[2].ReportObjects["PAYEENAME2"];

                    if (Convert.ToString(loDataReader["PAYEE_LINE2_VISIBILE"]) == "1")
                    {
                        Payee.Top = (int)System.Math.Round((cmnService.J_ReturnDoubleValue(Convert.ToString(loDataReader["PAYEE_LINE2_TOP"])) + dblVShift * CP.T_pMmToPixel) * 15);
                        Payee.Left = (int)System.Math.Round((cmnService.J_ReturnDoubleValue(Convert.ToString(loDataReader["PAYEE_LINE2_LEFT"])) + dblHShift * CP.T_pMmToPixel) * 15);
                        Payee.Width = (int)System.Math.Round(cmnService.J_ReturnDoubleValue(Convert.ToString(loDataReader["PAYEE_LINE2_WIDTH"])) * 15);

                        Payee.ApplyFont(fntNew);
                    }
                    else
                        Payee.ObjectFormat.EnableSuppress = true;

                    FieldObject INWords1 = (FieldObject)rptcls.ReportDefinition.Sections[2].ReportObjects["INWORDS1"];

                    if (Convert.ToString(loDataReader["INWORDS1_VISIBILE"]) == "1")
                    {
                        INWords1.Top = (int)System.Math.Round((cmnService.J_ReturnDoubleValue(Convert.ToString(loDataReader["INWORDS1_TOP"])) + dblVShift * CP.T_pMmToPixel) * 15);
                        INWords1.Left = (int)System.Math.Round((cmnService.J_ReturnDoubleValue(Convert.ToString(loDataReader["INWORDS1_LEFT"])) + dblHShift * CP.T_pMmToPixel) * 15);
                        INWords1.Width = (int)System.Math.Round(cmnService.J_ReturnDoubleValue(Convert.ToString(loDataReader["INWORDS1_WIDTH"])) * 15);

                        lngInwords1TextWidth = (int)System.Math.Round(cmnService.J_ReturnDoubleValue(Convert.ToString(loDataReader["INWORDS1_WIDTH"])));

                        INWords1.ApplyFont(fntNew);
                    }
                    else
                        INWords1.ObjectFormat.EnableSuppress = true;


                    INWords1 = (FieldObject)rptcls.ReportDefinition.Sections[2].ReportObjects["INWORDS2"];

                    if (Convert.ToString(loDataReader["INWORDS2_VISIBILE"]) == "1")
                    {
                        INWords1.Top = (int)System.Math.Round((cmnService.J_ReturnDoubleValue(Convert.ToString(loDataReader["INWORDS2_TOP"])) + dblVShift * CP.T_pMmToPixel) * 15);
                        INWords1.Left = (int)System.Math.Round((cmnService.J_ReturnDoubleValue(Convert.ToString(loDataReader["INWORDS2_LEFT"])) + dblHShift * CP.T_pMmToPixel) * 15);
                        INWords1.Width = (int)System.Math.Round(cmnService.J_ReturnDoubleValue(Convert.ToString(loDataReader["INWORDS2_WIDTH"])) * 15);

                        INWords1.ApplyFont(fntNew);
                    }
                    else
                        INWords1.ObjectFormat.EnableSuppress = true;

                    // The bearer strike-out text object is placed from the BEARER_* columns, or
                    // suppressed when BEARER_VISIBILE is not "1".
                    TextObject txt_StrikeOutBearer = (TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtStrikeOut"];

                    if (Convert.ToString(loDataReader["BEARER_VISIBILE"]) == "1")
                    {
                        txt_StrikeOutBearer.Top = (int)System.Math.Round((cmnService.J_ReturnDoubleValue(Convert.ToString(loDataReader["BEARER_TOP"])) + dblVShift * CP.T_pMmToPixel) * 15);
                        txt_StrikeOutBearer.Left = (int)System.Math.Round((cmnService.J_ReturnDoubleValue(Convert.ToString(loDataReader["BEARER_LEFT"])) + dblHShift * CP.T_pMmToPixel) * 15);
                        txt_StrikeOutBearer.Width = (int)System.Math.Round(cmnService.J_ReturnDoubleValue(Convert.ToString(loDataReader["BEARER_WIDTH"])) * 15);

                        INWords1.ApplyFont(fntNew);
                    }
                    else
                        txt_StrikeOutBearer.ObjectFormat.EnableSuppress = true;



                    FieldObject txt_Amount = (FieldObject)rptcls.ReportDefinition.Sections[2].ReportObjects["CHEQUEAMOUNT"];

                    if (Convert.ToString(loDataReader["AMOUNT_VISIBILE"]) == "1")
                    {
                        txt_Amount.Top = (int)System.Math.Round((cmnService.J_ReturnDoubleValue(Convert.ToString(loDataReader["AMOUNT_TOP"])) + dblVShift * CP.T_pMmToPixel) * 15);
                        txt_Amount.Left = (int)System.Math.Round((cmnService.J_ReturnDoubleValue(Convert.ToString(loDataReader["AMOUNT_LEFT"])) + dblHShift * CP.T_pMmToPixel) * 15);
                        txt_Amount.Width = (int)System.Math.Round(cmnService.J_ReturnDoubleValue(Convert.ToString(loDataReader["AMOUNT_WIDTH"])) * 15);

                        txt_Amount.ApplyFont(fntNew);
                    }
                    else
                        txt_Amount.ObjectFormat.EnableSuppress = true;


                    // NOT OVER prints only when three gates pass. The display setting must be Yes.
                    // The print-not-over setting must not be "Only Incomplete Cheques" unless some
                    // selected cheque is incomplete. The design's NOT_OVER_VISIBLE must be "1".
                    // The same two settings drive the NOT_OVER_AMOUNT resets in the data pass,
                    // which keeps layout and data in step.
                    FieldObject txt_NotOver = (FieldObject)rptcls.ReportDefinition.Sections[2].ReportObjects["NOTOVER"];

                    if (CP.T_pDisplayNotOver == "Yes")
                    {
                        if (CP.T_pPrintNotOver == "Only Incomplete Cheques" && blnIncompleteChequeExist == false)
                        {
                            txt_NotOver.ObjectFormat.EnableSuppress = true;
                        }
                        else
                        {
                            if (Convert.ToString(loDataReader["NOT_OVER_VISIBLE"]) == "1")
                            {
                                txt_NotOver.Top = (int)System.Math.Round((cmnService.J_ReturnDoubleValue(Convert.ToString(loDataReader["NOT_OVER_TOP"])) + dblVShift * CP.T_pMmToPixel) * 15);
                                txt_NotOver.Left = (int)System.Math.Round((cmnService.J_ReturnDoubleValue(Convert.ToString(loDataReader["NOT_OVER_LEFT"])) + dblHShift * CP.T_pMmToPixel) * 15);
                                // The width is a fixed 3750 rather than NOT_OVER_WIDTH, and the
                                // field gets its own font. That font uses the same family, size
                                // and style with Underline added. A style value outside the three
                                // named ones keeps the plain, non-underlined font.
                                txt_NotOver.Width = 3750;

                                FontFamily fmFontName1 = new FontFamily(CP.T_pFontName);
                                Font fntNew1 = new Font(fmFontName1, cmnService.J_ReturnInt64Value(CP.T_pFontSize));

                                if (CP.T_pFontStyle == "Bold")
                                    fntNew1 = new Font(fmFontName1, cmnService.J_ReturnInt64Value(CP.T_pFontSize), FontStyle.Bold | FontStyle.Underline);
                                else if (CP.T_pFontStyle == "Italic")
                                    fntNew1 = new Font(fmFontName1, cmnService.J_ReturnInt64Value(CP.T_pFontSize), FontStyle.Italic | FontStyle.Underline);
                                else if (CP.T_pFontStyle == "Regular")
                                    fntNew1 = new Font(fmFontName1, cmnService.J_ReturnInt64Value(CP.T_pFontSize), FontStyle.Underline);

                                txt_NotOver.ApplyFont(fntNew1);
                            }
                            else
                                txt_NotOver.ObjectFormat.EnableSuppress = true;

                        }


                    }
                    else
                        txt_NotOver.ObjectFormat.EnableSuppress = true;


                    // Responsible person, company name and designation each follow the
                    // visible-or-suppressed pattern, using the design width and the shared font.
                    FieldObject txt_ResponsiblePerson = (FieldObject)rptcls.ReportDefinition.Sections[2].ReportObjects["RESPONSIBLE_PERSON"];

                    if (Convert.ToString(loDataReader["RESPONSIBLE_PERSON_VISIBILE"]) == "1")
                    {
                        txt_ResponsiblePerson.Top = (int)System.Math.Round((cmnService.J_ReturnDoubleValue(Convert.ToString(loDataReader["RESPONSIBLE_PERSON_TOP"])) + dblVShift * CP.T_pMmToPixel) * 15);
                        txt_ResponsiblePerson.Left = (int)System.Math.Round((cmnService.J_ReturnDoubleValue(Convert.ToString(loDataReader["RESPONSIBLE_PERSON_LEFT"])) + dblHShift * CP.T_pMmToPixel) * 15);
                        txt_ResponsiblePerson.Width = (int)System.Math.Round(cmnService.J_ReturnDoubleValue(Convert.ToString(loDataReader["RESPONSIBLE_PERSON_WIDTH"])) * 15);

                        txt_ResponsiblePerson.ApplyFont(fntNew);
                    }
                    else
                        txt_ResponsiblePerson.ObjectFormat.EnableSuppress = true;


                    FieldObject txt_CompanyName = (FieldObject)rptcls.ReportDefinition.Sections[2].ReportObjects["COMPANYNAME"];

                    if (Convert.ToString(loDataReader["COMPANY_NAME_VISIBILE"]) == "1")
                    {
                        txt_CompanyName.Top = (int)System.Math.Round((cmnService.J_ReturnDoubleValue(Convert.ToString(loDataReader["COMPANY_NAME_TOP"])) + dblVShift * CP.T_pMmToPixel) * 15);
                        txt_CompanyName.Left = (int)System.Math.Round((cmnService.J_ReturnDoubleValue(Convert.ToString(loDataReader["COMPANY_NAME_LEFT"])) + dblHShift * CP.T_pMmToPixel) * 15);
                        txt_CompanyName.Width = (int)System.Math.Round(cmnService.J_ReturnDoubleValue(Convert.ToString(loDataReader["COMPANY_NAME_WIDTH"])) * 15);

                        txt_CompanyName.ApplyFont(fntNew);
                    }
                    else
                        txt_CompanyName.ObjectFormat.EnableSuppress = true;


                    FieldObject txt_Designation = (FieldObject)rptcls.ReportDefinition.Sections[2].ReportObjects["DESIGNATION"];

                    if (Convert.ToString(loDataReader["DESIGNATION_VISIBILE"]) == "1")
                    {
                        txt_Designation.Top = (int)System.Math.Round((cmnService.J_ReturnDoubleValue(Convert.ToString(loDataReader["DESIGNATION_TOP"])) + dblVShift * CP.T_pMmToPixel) * 15);
                        txt_Designation.Left = (int)System.Math.Round((cmnService.J_ReturnDoubleValue(Convert.ToString(loDataReader["DESIGNATION_LEFT"])) + dblHShift * CP.T_pMmToPixel) * 15);
                        txt_Designation.Width = (int)System.Math.Round(cmnService.J_ReturnDoubleValue(Convert.ToString(loDataReader["DESIGNATION_WIDTH"])) * 15);

                        txt_Designation.ApplyFont(fntNew);
                    }
                    else
                        txt_Designation.ObjectFormat.EnableSuppress = true;


                    // The account number is gated by blnDisplayAccountNo, from the setting and the
                    // header, rather than by a design column. Its width is fixed at 7500.
                    FieldObject FO_AccountNumber = (FieldObject)rptcls.ReportDefinition.Sections[2].ReportObjects["ACCOUNTNUMBER"];

                    if (blnDisplayAccountNo == true)
                    {
                        FO_AccountNumber.Top = (int)System.Math.Round((cmnService.J_ReturnDoubleValue(Convert.ToString(loDataReader["ACCOUNT_NO_TOP"])) + dblVShift * CP.T_pMmToPixel) * 15);
                        FO_AccountNumber.Left = (int)System.Math.Round((cmnService.J_ReturnDoubleValue(Convert.ToString(loDataReader["ACCOUNT_NO_LEFT"])) + dblHShift * CP.T_pMmToPixel) * 15);
                        FO_AccountNumber.Width = 7500;

                        FO_AccountNumber.ApplyFont(fntNew);
                    }
                    else
                        FO_AccountNumber.ObjectFormat.EnableSuppress = true;

                    // The stamp image object takes its size from the account's stamp size, not
                    // from the design.
                    BlobFieldObject blo_RubberStampImage = (BlobFieldObject)rptcls.ReportDefinition.Sections[2].ReportObjects["RUBBERSTAMPIMAGE"];

                    if (intDisplayRubberStamp > 0)
                    {
                        int intAdjustH = 0;
                        int intAdjustV = 0;

                        // For the permanent design, the stamp is moved against the configured
                        // stamp size. It shifts horizontally by the whole width difference and
                        // vertically by half the height difference, each truncated to an int.
                        // Example: configured 50 × 30 and account 40 × 25 give intAdjustH 10 and
                        // intAdjustV 2.5 truncated to 2. Fine-tune designs skip this and use the
                        // stored position only.
                        if (blnTempChequeDesign == false)
                        {
                            intAdjustH = (int)(CP.T_pRubberStampWidth - dblRubberStampWidth);
                            intAdjustV = (int)((CP.T_pRubberStampHeight - dblRubberStampHeight) / 2);
                        }


                        // The adjustments join the page shifts before the T_pMmToPixel conversion,
                        // so they are in the same units as the shifts.
                        blo_RubberStampImage.Top = (int)System.Math.Round((cmnService.J_ReturnDoubleValue(Convert.ToString(loDataReader["RUBBER_STAMP_TOP"])) + (intAdjustV + dblVShift) * CP.T_pMmToPixel) * 15);
                        blo_RubberStampImage.Left = (int)System.Math.Round((cmnService.J_ReturnDoubleValue(Convert.ToString(loDataReader["RUBBER_STAMP_LEFT"])) + (intAdjustH + dblHShift) * CP.T_pMmToPixel) * 15);

                        // Width and height are the account's stamp size × T_pMmToPixel × 15.
                        // Example: 40 × 4 × 15 = 2400.
                        blo_RubberStampImage.Width = (int)System.Math.Round((cmnService.J_ReturnDoubleValue((dblRubberStampWidth * CP.T_pMmToPixel))) * 15);
                        blo_RubberStampImage.Height = (int)System.Math.Round((cmnService.J_ReturnDoubleValue((dblRubberStampHeight * CP.T_pMmToPixel))) * 15);

                    }
                    else
                        blo_RubberStampImage.ObjectFormat.EnableSuppress = true;

                }

                // The design reader is closed before the data pass opens a second reader.
                loDataReader.Close();
                loDataReader.Dispose();

                // This separator is later stripped from the formatted cheque date, leaving only
                // its digits for the block pattern.
                string strCSN = CP.GetDateSeparator();

                // Form graphics used only for MeasureString, so wrap widths are measured with the
                // shared font on this form's graphics surface.
                Graphics GraphicsObject = CreateGraphics();

                int intNoOfCheque = 0;
                int intRowCntr = 0;
                // The transaction covers the count, the detail read and every UPDATE of the data
                // pass. Each failing step below rolls back and returns false, and the catch rolls
                // back too.
                dmlService.J_BeginTransaction();

                // The count uses the same joins and filter as the detail query below, so the array
                // gets one row per detail row. If no cheque matches, the array has zero rows and
                // GetUpperBound(0) is -1. The data pass then does nothing before the commit.
                strSQL = @"SELECT COUNT(*) AS ROW_COUNT
                                FROM  ((TRN_CHEQUE_BOOK_HEADER    
                                INNER JOIN " + CP.T_ptblTEMP_CHEQUE_PRINT +
                                    @" TEMP_CHEQUE_PRINT    
                                ON TRN_CHEQUE_BOOK_HEADER.CHEQUE_HEADER_ID  = TEMP_CHEQUE_PRINT.CHEQUE_BOOK_HEADER_ID)    
                                LEFT JOIN MST_PAYEE    
                                ON    TEMP_CHEQUE_PRINT.PAYEE_ID               = MST_PAYEE.PAYEE_ID)
                                WHERE TEMP_CHEQUE_PRINT.CHEQUE_BOOK_HEADER_ID  = " + HeaderID +
                                 @" AND   TEMP_CHEQUE_PRINT.CHEQUE_NO              IN (" + ChequeNo + ")";

                intNoOfCheque = Convert.ToInt32(dmlService.J_ExecSqlReturnScalar(strSQL));

                // Columns: 0 temp print id, 1 payee name, 2 amount in words, 3 amount, 4 not-over
                // amount, 5 formatted cheque date.
                string[,] arr_ChequeDetail = new string[intNoOfCheque, 6];

                // The LEFT JOIN keeps cheques with no matching payee. Their name reads as DBNull,
                // which Convert.ToString turns into an empty string, so both payee lines end up
                // empty.
                strSQL = @"SELECT  TEMP_CHEQUE_PRINT.TEMP_CHEQUE_PRINT_ID   AS CHEQUE_DETAIL_ID, 
                            MST_PAYEE.PAYEE_NAME                     AS PAYEE_NAME, 
                            MST_PAYEE.PAYEE_DISPLAY_NAME             AS PAYEE_DISPLAY_NAME, 
                            TEMP_CHEQUE_PRINT.CHEQUE_AMOUNT_INWORDS  AS CHEQUE_AMOUNT_INWORDS, 
                            TEMP_CHEQUE_PRINT.CHEQUE_AMOUNT          AS CHEQUE_AMOUNT, 
                            TEMP_CHEQUE_PRINT.NOT_OVER_AMOUNT        AS NOT_OVER_AMOUNT, " + 
                            cmnService.J_SQLDBFormat("TEMP_CHEQUE_PRINT.CHEQUE_DATE", J_SQLColFormat.DateFormatDDMMYYYY) +

                            @" AS CHEQUE_DATE
                                FROM  ((TRN_CHEQUE_BOOK_HEADER    
                                INNER JOIN " + CP.T_ptblTEMP_CHEQUE_PRINT +
                                @" TEMP_CHEQUE_PRINT    
                                ON TRN_CHEQUE_BOOK_HEADER.CHEQUE_HEADER_ID  = TEMP_CHEQUE_PRINT.CHEQUE_BOOK_HEADER_ID)    
                                LEFT JOIN MST_PAYEE    
                                ON    TEMP_CHEQUE_PRINT.PAYEE_ID               = MST_PAYEE.PAYEE_ID)
                                WHERE TEMP_CHEQUE_PRINT.CHEQUE_BOOK_HEADER_ID  = " + HeaderID +
                                @" AND   TEMP_CHEQUE_PRINT.CHEQUE_NO              IN (" + ChequeNo + ")";

                loDataReader = dmlService.J_ExecSqlReturnReader(strSQL);
                if (loDataReader == null) { dmlService.J_Rollback(); return false; }

                while (loDataReader.Read())
                {
                    arr_ChequeDetail[intRowCntr, 0] = Convert.ToString(loDataReader["CHEQUE_DETAIL_ID"]);
                    arr_ChequeDetail[intRowCntr, 1] = Convert.ToString(loDataReader["PAYEE_NAME"]);

                    // When the in-words case setting is Proper, the text is title-cased before it
                    // is stored. The wrap below therefore measures the final text.
                    if (CP.T_pInWordsCase == "Proper")
                    {
                        arr_ChequeDetail[intRowCntr, 2] = ChequePrinting.ToTitleCase(Convert.ToString(loDataReader["CHEQUE_AMOUNT_INWORDS"]));
                    }
                    else
                        arr_ChequeDetail[intRowCntr, 2] = Convert.ToString(loDataReader["CHEQUE_AMOUNT_INWORDS"]);

                    arr_ChequeDetail[intRowCntr, 3] = Convert.ToString(loDataReader["CHEQUE_AMOUNT"]);
                    arr_ChequeDetail[intRowCntr, 4] = Convert.ToString(loDataReader["NOT_OVER_AMOUNT"]);
                    arr_ChequeDetail[intRowCntr, 5] = Convert.ToString(loDataReader["CHEQUE_DATE"]);

                    intRowCntr++;
                }

                loDataReader.Close();
                loDataReader.Dispose();

                // Reset so the second pass walks the same array rows in the same order.
                intRowCntr = 0;

                while (intRowCntr <= arr_ChequeDetail.GetUpperBound(0))
                {

                    SizeF sf = GraphicsObject.MeasureString(arr_ChequeDetail[intRowCntr, 1], fntNew);

                    string strTemp;
                    string strLine1;
                    string strLine2;

                    if (sf.Width > lngAccountPayeeTextWidth)
                    {
                        strTemp = arr_ChequeDetail[intRowCntr, 1];
                        do
                        {
                            if (strTemp.LastIndexOf(" ") < 0) break;
                            strTemp = strTemp.Substring(0, strTemp.LastIndexOf(" "));
                            sf = GraphicsObject.MeasureString(strTemp, fntNew);

                        } while (sf.Width > lngAccountPayeeTextWidth);

                    }
                    else
                        strTemp = arr_ChequeDetail[intRowCntr, 1];

                    strLine1 = strTemp;
                    strLine2 = arr_ChequeDetail[intRowCntr, 1].Substring(strTemp.Length);

                    // The same word-drop wrap applies to the amount in words against
                    // lngInwords1TextWidth, with strInWords2 taking the rest.
                    sf = GraphicsObject.MeasureString(arr_ChequeDetail[intRowCntr, 2], fntNew);

                    strTemp = arr_ChequeDetail[intRowCntr, 2];

                    if (sf.Width > lngInwords1TextWidth)
                    {

                        strTemp = arr_ChequeDetail[intRowCntr, 2];
                        do
                        {
                            if (strTemp.LastIndexOf(" ") < 0) break;
                            strTemp = strTemp.Substring(0, strTemp.LastIndexOf(" "));
                            sf = GraphicsObject.MeasureString(strTemp, fntNew);

                        } while (sf.Width > lngInwords1TextWidth);

                    }
                    else
                        strTemp = arr_ChequeDetail[intRowCntr, 2];

                    string strInWords1 = strTemp;
                    string strInWords2 = arr_ChequeDetail[intRowCntr, 2].Substring(strTemp.Length);

                    string strCAmt = "";
                    string strCNAmt = "";

                    if (CP.T_pCommaInAmount == "Yes")
                    {
                        strCAmt = ChequePrinting.T_CommaSeparatorAmount(cmnService.J_ReturnDoubleValue(arr_ChequeDetail[intRowCntr, 3]));
                        strCNAmt = ChequePrinting.T_CommaSeparatorAmount(cmnService.J_ReturnDoubleValue(arr_ChequeDetail[intRowCntr, 4]));
                    }
                    else
                    {
                        strCAmt = string.Format("{0:0.00}", Convert.ToDouble(arr_ChequeDetail[intRowCntr, 3]));
                        strCNAmt = string.Format("{0:0.00}", Convert.ToDouble(arr_ChequeDetail[intRowCntr, 4]));
                    }

                    // When the last two characters are zero, the last three are replaced with
                    // "/-". Example: "1500.00" becomes "1500/-", while "1500.50" is unchanged. The
                    // cheque amount and the not-over amount are handled the same way.
                    if (CP.T_pUnPrecedeAmount == "Yes")
                    {

                        if (cmnService.J_ReturnDoubleValue(cmnService.J_Right(strCAmt, 2)) == 0)
                            strCAmt = strCAmt.Substring(0, strCAmt.Length - 3) + "/-";

                        if (cmnService.J_ReturnDoubleValue(cmnService.J_Right(strCNAmt, 2)) == 0)
                            strCNAmt = strCNAmt.Substring(0, strCNAmt.Length - 3) + "/-";
                    }

                    // Updating ChequePrinting Table for Amount, Payee Name and Words
                    strSQL = @"UPDATE " + CP.T_ptblTEMP_CHEQUE_PRINT + @" SET 
                                PAYEE_LINE_1         ='" +
                                cmnService.J_ReplaceQuote(strLine1) + @"', 
                                PAYEE_LINE_2         ='" +
                                cmnService.J_ReplaceQuote(strLine2) + @"', 
                                INWORDS_LINE_1       ='" +
                                cmnService.J_ReplaceQuote(strInWords1) + @"', 
                                INWORDS_LINE_2       ='" +
                                cmnService.J_ReplaceQuote(strInWords2) + @"', 
                                CHEQUE_AMOUNT_COMMA  ='" +
                                strCAmt + @"', 
                                NOT_OVER_AMOUNT_COMMA='" +
                                strCNAmt + @"' " +
                                "WHERE  TEMP_CHEQUE_PRINT_ID = " +
                                arr_ChequeDetail[intRowCntr, 0] + "";

                    // A failed UPDATE rolls back everything already written for earlier cheques in
                    // this pass, not just this row.
                    if (!dmlService.J_ExecSql(strSQL)) { dmlService.J_Rollback(); return false; }


                    // These resets have no WHERE clause. They zero NOT_OVER_AMOUNT on every row of
                    // the temp print table, not only the current cheque, and they run again for
                    // each cheque with the same result. Their conditions mirror the NOTOVER layout
                    // gates above.
                    if (CP.T_pDisplayNotOver == "No")
                    {
                        strSQL = "UPDATE " + CP.T_ptblTEMP_CHEQUE_PRINT +
                                    " SET    NOT_OVER_AMOUNT = 0";

                        if (!dmlService.J_ExecSql(strSQL)) { dmlService.J_Rollback(); return false; }
                    }
                    else
                    {

                        if (CP.T_pPrintNotOver == "Only Incomplete Cheques" && blnIncompleteChequeExist == false)
                        {
                            strSQL = "UPDATE " + CP.T_ptblTEMP_CHEQUE_PRINT +
                                        " SET    NOT_OVER_AMOUNT = 0";

                            if (!dmlService.J_ExecSql(strSQL)) { dmlService.J_Rollback(); return false; }

                        }
                    }

                    // Clears the formatted not-over text wherever the amount is 0, so a reset or
                    // zero amount prints nothing. It must run after the resets above, or reset
                    // rows would keep the comma text set for them.
                    strSQL = "UPDATE " + CP.T_ptblTEMP_CHEQUE_PRINT +
                                    " SET    NOT_OVER_AMOUNT_COMMA = '' WHERE  NOT_OVER_AMOUNT = 0";

                    if (!dmlService.J_ExecSql(strSQL)) { dmlService.J_Rollback(); return false; }


                    // Block pattern only: the date, formatted by J_SQLDBFormat with
                    // DateFormatDDMMYYYY, loses its separator, and its characters go one by one
                    // into CHEQUE_DATE_D1 through CHEQUE_DATE_Y4. An empty date string skips the
                    // update and leaves those columns as they were.
                    if (intBlockPattern == 1)
                    {

                        strStyle = arr_ChequeDetail[intRowCntr, 5].Replace(strCSN, "");

                        if (strStyle != "")
                        {

                            // J_Left takes the first character and each J_Mid call takes the next
                            // position in order. strStyle is overwritten with the eighth character
                            // last, after every other character has already been read from it.
                            strStyleOne = cmnService.J_Left(strStyle, 1);
                            strStyleTwo = cmnService.J_Mid(strStyle, 1, 1);
                            strStyleThree = cmnService.J_Mid(strStyle, 2, 1);
                            strStyleFour = cmnService.J_Mid(strStyle, 3, 1);
                            strStyleFive = cmnService.J_Mid(strStyle, 4, 1);
                            strStyleSix = cmnService.J_Mid(strStyle, 5, 1);
                            strStyleSeven = cmnService.J_Mid(strStyle, 6, 1);
                            strStyle = cmnService.J_Mid(strStyle, 7, 1);

                            strSQL = @"UPDATE " + CP.T_ptblTEMP_CHEQUE_PRINT + @" SET 
                                CHEQUE_DATE_D1 ='" +
                                strStyleOne + @"', 
                                CHEQUE_DATE_D2 ='" +
                                strStyleTwo + @"', 
                                CHEQUE_DATE_M1 ='" +
                                strStyleThree + @"', 
                                CHEQUE_DATE_M2 ='" +
                                strStyleFour + @"', 
                                CHEQUE_DATE_Y1 ='" +
                                strStyleFive + @"', 
                                CHEQUE_DATE_Y2 ='" +
                                strStyleSix + @"', 
                                CHEQUE_DATE_Y3 ='" +
                                strStyleSeven + @"', 
                                CHEQUE_DATE_Y4 ='" +
                                strStyle + @"' " +
                                "WHERE  TEMP_CHEQUE_PRINT_ID = " +
                                arr_ChequeDetail[intRowCntr, 0] + "";

                            if (!dmlService.J_ExecSql(strSQL)) { dmlService.J_Rollback(); return false; }

                        }
                    }


                    intRowCntr++;
                }

                // The commit comes before the trial checks, so the prepared lines, amounts and
                // date characters stay saved even if the trial branch then stops printing.
                dmlService.J_Commit();

                // Version type 1 applies the trial limits. Printing stops with a message once the
                // used count reaches CheckNoOfTrialPrintedCheques, or the not-printed count
                // reaches CheckNoOfTrialNotPrintedCheques. Otherwise a message shows how many more
                // cheques may be printed, and the cheque list is cut down to that many.
                if (CP.T_pVersionType == 1)
                {
                    if (ChequePrinting.GetTotalDetailUsedCheques() >= CP.CheckNoOfTrialPrintedCheques)
                    {
                        FormSys.SysTrialMessageBox frm = new FormSys.SysTrialMessageBox();
                        frm.StartPosition = FormStartPosition.CenterScreen;
                        frm.lblMessage2.Text = "The printing of cheques has been exhausted.";
                        frm.ShowDialog();
                        return false;
                    }

                    if (ChequePrinting.GetTotalDetailNotPrintedCheques() >= CP.CheckNoOfTrialNotPrintedCheques)
                    {
                        FormSys.SysTrialMessageBox frm = new FormSys.SysTrialMessageBox();
                        frm.StartPosition = FormStartPosition.CenterScreen;
                        frm.lblMessage2.Text = "The limitation of the Trial Version has been fulfilled.";
                        frm.ShowDialog();
                        return false;
                    }

                    FormSys.SysTrialMessageBox frm2 = new FormSys.SysTrialMessageBox();
                    frm2.StartPosition = FormStartPosition.CenterScreen;
                    frm2.lblMessage2.Text = "";

                    if (ChequePrinting.GetTotalDetailUsedCheques() > 0)
                        frm2.lblMessage2.Text = "Already you have printed " + ChequePrinting.GetTotalDetailUsedCheques() + " cheque(s).\n";

                    // Example: a limit of 10 with 7 used shows "Now you can print 3 more
                    // cheque(s)." GetTotalDetailUsedCheques is called again at each use here, so
                    // the count is re-read rather than held.
                    frm2.lblMessage2.Text = frm2.lblMessage2.Text + " Now you can print " + (CP.CheckNoOfTrialPrintedCheques - ChequePrinting.GetTotalDetailUsedCheques()) + " more cheque(s).";
                    frm2.ShowDialog();

                    string str1;
                    string str2;
                    str2 = "";

                    // Rebuilds the list from its end in chunks of six characters, stepping seven
                    // each time to pass the comma. It therefore relies on every cheque number
                    // being six characters long, and the result lists the numbers in reverse
                    // order. The loop ends once the built string is longer than the input, and the
                    // trailing comma is then removed.
                    int intLstIndex = 6;

                    while (ChequeNo.Length >= str2.Length)
                    {
                        str2 = str2 + cmnService.J_Mid(ChequeNo, ChequeNo.Length - intLstIndex, 6) + ",";
                        intLstIndex = intLstIndex + 7;
                    }
                    str2 = str2.Substring(0, str2.Length - 1);
                    str1 = str2;

                    // Entries are counted as commas plus one. While more entries remain than the
                    // trial allowance, the last entry of the rebuilt list is dropped and the count
                    // taken again. The earlier check makes the allowance at least 1, so at least
                    // one entry stays. Example: three numbers with an allowance of 2 lose one
                    // entry.
                    int intCommaCntr = ChequeNo.Length - ChequeNo.Replace(",", "").Length;
                    if (intCommaCntr == 0) intCommaCntr = 1;
                    else
                        intCommaCntr = intCommaCntr + 1;
                    while (intCommaCntr > (CP.CheckNoOfTrialPrintedCheques - ChequePrinting.GetTotalDetailUsedCheques()))
                    {
                        str1 = str1.Substring(0, str1.LastIndexOf(","));
                        intCommaCntr = str1.Length - str1.Replace(",", "").Length + 1;
                    }
                    ChequeNo = str1;
                }

                // Each row pairs a condition on INCOMPLETE_FLAG with a column. The array is passed
                // to J_SQLDBFormat with Case_End to build the AC_PAYEE_DEFAULT_FLAG column.
                // Incomplete cheques are paired with the temp row's PAYEE_STATUS, and complete
                // ones with the payee's AC_PAYEE_DEFAULT_FLAG.
                string[,] arrDateLogic = new string[,] { { "INCOMPLETE_FLAG > 0", "T", @"TEMP_CHEQUE_PRINT.PAYEE_STATUS", "F" },
                                                         { "INCOMPLETE_FLAG = 0", "T", @"MST_PAYEE.AC_PAYEE_DEFAULT_FLAG","F" }};

                // The final report query is kept in the form field strQueryString and used by both
                // outputs. It reads back the lines, date characters and comma amounts written in
                // the data pass, adds setting values as literal columns, and orders by cheque
                // number. Its INNER JOINs to account and company leave out any cheque whose header
                // has no matching account or company.
                strQueryString = @"SELECT TEMP_CHEQUE_PRINT.TEMP_CHEQUE_PRINT_ID   AS TEMP_CHEQUE_PRINT_ID,
                                       ''                                       AS SL_NO,
                                       TEMP_CHEQUE_PRINT.CHEQUE_NO              AS CHEQUE_NO,
                                       "
                                +      cmnService.J_SQLDBFormat("TEMP_CHEQUE_PRINT.CHEQUE_DATE", J_SQLColFormat.DateFormatDDMMYYYY) +
                            @" AS CHEQUE_DATE,
                                       TEMP_CHEQUE_PRINT.CHEQUE_DATE_D1         AS CHEQUE_DATE_D1,
                                       TEMP_CHEQUE_PRINT.CHEQUE_DATE_D2         AS CHEQUE_DATE_D2,
                                       TEMP_CHEQUE_PRINT.CHEQUE_DATE_M1         AS CHEQUE_DATE_M1,
                                       TEMP_CHEQUE_PRINT.CHEQUE_DATE_M2         AS CHEQUE_DATE_M2,
                                       TEMP_CHEQUE_PRINT.CHEQUE_DATE_Y1         AS CHEQUE_DATE_Y1,
                                       TEMP_CHEQUE_PRINT.CHEQUE_DATE_Y2         AS CHEQUE_DATE_Y2,
                                       TEMP_CHEQUE_PRINT.CHEQUE_DATE_Y3         AS CHEQUE_DATE_Y3,
                                       TEMP_CHEQUE_PRINT.CHEQUE_DATE_Y4         AS CHEQUE_DATE_Y4,
                                       TEMP_CHEQUE_PRINT.PAYEE_ID               AS PAYEE_ID,
                                       MST_PAYEE.PAYEE_NAME                     AS PAYEE_NAME,
                                       "
                                +      cmnService.J_SQLDBFormat(arrDateLogic, J_SQLColFormat.Case_End) +
                                @" AS AC_PAYEE_DEFAULT_FLAG,
                                       TEMP_CHEQUE_PRINT.PAYEE_LINE_1           AS PAYEE_DISPLAY_NAME1,
                                       TEMP_CHEQUE_PRINT.PAYEE_LINE_2           AS PAYEE_DISPLAY_NAME2,
                                       TEMP_CHEQUE_PRINT.PAYEE_NAME_TEXT_SIZE   AS PAYEE_NAME_TEXT_SIZE,
                                       TEMP_CHEQUE_PRINT.INWORDS_LINE_1         AS CHEQUE_AMOUNT_INWORDS1,
                                       TEMP_CHEQUE_PRINT.INWORDS_LINE_2         AS CHEQUE_AMOUNT_INWORDS2,
                                       TEMP_CHEQUE_PRINT.INWORDS_TEXT_SIZE      AS INWORDS_TEXT_SIZE,
                                       TEMP_CHEQUE_PRINT.CHEQUE_AMOUNT          AS CHEQUE_AMOUNT,
                                       MST_ACCOUNT.ACCOUNT_ID                   AS ACCOUNT_ID,
                                       MST_ACCOUNT.ACCOUNT_NUMBER               AS ACCOUNT_NUMBER,
                                       MST_ACCOUNT.SIGNATORY                    AS SIGNATORY,
                                       MST_COMPANY.COMPANY_NAME                 AS COMPANY_NAME,
                                       MST_COMPANY.DESIGNATION                  AS DESIGNATION,

                                       '" +
                                CP.T_pPrecedeAmount + @"'            AS PRECEDE_AMOUNT,
                                       '" +
                                CP.T_pUnPrecedeAmount + @"'          AS UN_PRECEDE_AMOUNT,
                                       TEMP_CHEQUE_PRINT.CHEQUE_AMOUNT_COMMA    AS CHEQUE_AMOUNT_COMMA,
                                       '" +
                                CP.T_pDisplayNotOverText + " " + CP.T_pDisplayNotOverCurrency + @"' AS NOT_OVER,
                                       TEMP_CHEQUE_PRINT.NOT_OVER_AMOUNT_COMMA  AS NOT_OVER_AMOUNT_COMMA,
                                       TEMP_CHEQUE_PRINT.NOT_OVER_AMOUNT        AS NOT_OVER_AMOUNT,
                                       TEMP_CHEQUE_PRINT.RUBBER_STAMP_IMAGE     AS RUBBER_STAMP_IMAGE
                                       FROM  ((((TRN_CHEQUE_BOOK_HEADER 
                                       INNER JOIN " +      CP.T_ptblTEMP_CHEQUE_PRINT +
                                @" TEMP_CHEQUE_PRINT 
                                       ON TRN_CHEQUE_BOOK_HEADER.CHEQUE_HEADER_ID  = TEMP_CHEQUE_PRINT.CHEQUE_BOOK_HEADER_ID) 
                                       LEFT JOIN MST_PAYEE 
                                       ON TEMP_CHEQUE_PRINT.PAYEE_ID               = MST_PAYEE.PAYEE_ID) 
                                       INNER JOIN MST_ACCOUNT 
                                       ON TRN_CHEQUE_BOOK_HEADER.ACCOUNT_ID        = MST_ACCOUNT.ACCOUNT_ID) 
                                       INNER JOIN MST_COMPANY 
                                       ON MST_COMPANY.COMPANY_ID                   = MST_ACCOUNT.COMPANY_ID) 
                                       WHERE TEMP_CHEQUE_PRINT.CHEQUE_BOOK_HEADER_ID     = " +      HeaderID +
                                @" 
                                       AND   TEMP_CHEQUE_PRINT.CHEQUE_NO                IN (" +      ChequeNo + 
                                @")
                                       ORDER BY TEMP_CHEQUE_PRINT.CHEQUE_NO";
                                                
                // Direct Print binds the rows and sends one uncollated copy of all pages to the
                // printer chosen in prntDialog. If there are no rows, nothing is printed but the
                // method still returns true. Show Preview hands the report and query to
                // PrintDirecttoPrinter. Any other output value prints nothing.
                if (CP.T_pMANAGE_OUTPUT == "Direct Print")
                {

                    DataSet dsRpt = dmlService.J_ExecSqlReturnDataSet(strQueryString);

                    if (dsRpt.Tables[0].Rows.Count > 0)
                    {

                        rptcls.SetDataSource(dsRpt.Tables[0]);

                        rptcls.PrintOptions.PrinterName = prntDialog.PrinterSettings.PrinterName;
                        rptcls.PrintToPrinter(1, false, 0, 0);
                    }
                }
                else if (CP.T_pMANAGE_OUTPUT == "Show Preview")
                {
                    PrintDirecttoPrinter(ref rptcls, this, strQueryString);
                }

                return true;
            }
            catch (Exception ex)
            {
                // Rolls back, restores the default cursor and shows the error. A message
                // containing CRYSTALDECISIONS is replaced by the configured Crystal message
                // instead of the raw exception text.
                dmlService.J_Rollback();
                this.Cursor = Cursors.Default;
                if (ex.Message.ToUpper().Contains("CRYSTALDECISIONS"))
                    cmnService.J_UserMessage(CP.T_pCrystalNotFoundMessage);
                else
                    cmnService.J_UserMessage(ex.Message);
                return false;
            }

        }


    }
}
