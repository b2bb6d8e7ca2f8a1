/*
 * Builds and outputs a sample cheque from the layout held in TEMP_MST_CHEQUE_DESIGN by loading a
 * Crystal report and moving, sizing, filling or suppressing its text objects. PrintSampleCheque
 * first loads the printer setup through ChequePrinting.GetSetup and builds a font from the CP
 * settings. It then reads the design rows and turns each field's stored top, left and width into
 * report coordinates, shifted by a page offset chosen from the orientation and feeder settings.
 * Sample text comes from the controls on the MstChequeDesign form. Once the layout is set, the
 * report either goes straight to the printer chosen in prntDialog or is handed to
 * PrintDirecttoPrinter, depending on CP.T_pMANAGE_OUTPUT.
 */
using System;

using System.Data;

using System.Drawing;
using System.Windows.Forms;
using ChequePrinting.Classes;

namespace ChequePrinting.FormRpt
{
    public partial class RptDialog : System.Windows.Forms.Form
    {
        /// <summary>
        /// Lays out the sample cheque report and then prints or previews it. The layout query reads
        /// every row of TEMP_MST_CHEQUE_DESIGN with no filter, so the layout comes from whatever
        /// that table holds when this runs. Errors are caught and shown to the user through
        /// cmnService.J_UserMessage rather than rethrown, so callers never see an exception from
        /// here.
        /// </summary>
        public void PrintSampleCheque(long ChequeDesignID)
        {
            // Declared outside the try so that the catch block can close and dispose the reader if
            // an exception occurs while it is open.
            IDataReader RD = null;
            try
            {
                // Page offsets that are added to every field position. They stay 0 if
                // CP.T_pChequeOrientation is neither "Landscape" nor "Portrait" and no feeder rule
                // below changes them.
                double T_ChequeLeft = 0;
                double T_ChequeTop = 0;
                // Date field width taken from DATE_WIDTH, used to step the separate date boxes
                // apart when the block pattern is on.
                long l_date_width = 0;


                // Returns with no output and no message when GetSetup reports failure.
                if (!ChequePrinting.GetSetup()) return;

                global::ChequePrinting.Reports.Transaction.crPrintSampleCheque rptCls = new global::ChequePrinting.Reports.Transaction.crPrintSampleCheque();
                // The report is also stored in the rptcls field because the preview path passes
                // that field by reference to PrintDirecttoPrinter. All layout changes go through
                // the local rptCls, and both names refer to the same report object.
                rptcls = rptCls;
                FontFamily T_pFontFamily = new FontFamily(CP.T_pFontName);
                // The size setting passes through cmnService.J_ReturnInt64Value before it reaches
                // the Font constructor.
                Font T_pFont = new Font(T_pFontFamily, cmnService.J_ReturnInt64Value(CP.T_pFontSize));

                // Only the exact, case-sensitive strings "Bold", "Italic" and "Regular" replace
                // the font. Any other style value, such as "bold", keeps the font built above,
                // which uses the constructor's default style.
                if (CP.T_pFontStyle == "Bold")
                    T_pFont = new Font(T_pFontFamily, cmnService.J_ReturnInt64Value(CP.T_pFontSize), FontStyle.Bold);
                else if (CP.T_pFontStyle == "Italic")
                    T_pFont = new Font(T_pFontFamily, cmnService.J_ReturnInt64Value(CP.T_pFontSize), FontStyle.Italic);
                else if (CP.T_pFontStyle == "Regular")
                    T_pFont = new Font(T_pFontFamily, cmnService.J_ReturnInt64Value(CP.T_pFontSize), FontStyle.Regular);

                // Selects the top, left, width and visibility columns for each cheque field, plus
                // BLOCK_PATTERN. The columns ending in VISIBILE are read back below by exactly
                // these spellings, while NOT_OVER_VISIBLE uses the other spelling, so the query
                // and the lookups must be changed together.
                strSQL = "SELECT  ACCOUNT_PAYEE_TOP,            ACCOUNT_PAYEE_LEFT,            ACCOUNT_PAYEE_WIDTH,            ACCOUNT_PAYEE_VISIBILE,            DATE_TOP,            DATE_LEFT,            DATE_WIDTH,            DATE_VISIBILE,            PAYEE_LINE1_TOP,            PAYEE_LINE1_LEFT,            PAYEE_LINE1_WIDTH,            PAYEE_LINE1_VISIBILE,            PAYEE_LINE2_TOP,            PAYEE_LINE2_LEFT,            PAYEE_LINE2_WIDTH,            PAYEE_LINE2_VISIBILE,            BEARER_TOP,            BEARER_LEFT,            BEARER_WIDTH,            BEARER_VISIBILE,            INWORDS1_TOP,            INWORDS1_LEFT,            INWORDS1_WIDTH,            INWORDS1_VISIBILE,            INWORDS2_TOP,            INWORDS2_LEFT,            INWORDS2_WIDTH,            INWORDS2_VISIBILE,            AMOUNT_TOP,            AMOUNT_LEFT,            AMOUNT_WIDTH,            AMOUNT_VISIBILE,            COMPANY_NAME_TOP,            COMPANY_NAME_LEFT,            COMPANY_NAME_WIDTH,            COMPANY_NAME_VISIBILE,            NOT_OVER_TOP,            NOT_OVER_LEFT,            NOT_OVER_WIDTH,            NOT_OVER_VISIBLE,            ACCOUNT_NO_TOP,            ACCOUNT_NO_LEFT,            ACCOUNT_NO_WIDTH,            ACCOUNT_NO_VISIBILE,            RESPONSIBLE_PERSON_TOP,            RESPONSIBLE_PERSON_LEFT,            RESPONSIBLE_PERSON_WIDTH,            RESPONSIBLE_PERSON_VISIBILE,            BLOCK_PATTERN      FROM   TEMP_MST_CHEQUE_DESIGN ";

                RD = dmlService.J_ExecSqlReturnReader(strSQL);
                // A null reader ends the method without showing a message.
                if (RD == null) return;
                // Every row read rewrites the same report objects, so when the table holds several
                // rows the last row read decides the layout. With no rows, every object keeps its
                // design position and is neither filled nor suppressed.
                while (RD.Read())
                {
                    // Fixed cheque sizes that are subtracted from CP.T_pA4BigSide and
                    // CP.T_pA4SmallSide to get the page offsets.
                    double T_A4SmallSide = 93;
                    double T_A4BigSide = 203;

                    // Landscape example: with CP.T_pA4BigSide 297 and CP.T_pA4SmallSide 210,
                    // T_ChequeTop = 297 - 203 = 94 and T_ChequeLeft = (210 - 93) / 2 = 58.5. The
                    // small side is split evenly, and the big side takes the whole difference.
                    if (CP.T_pChequeOrientation == "Landscape")
                    {
                        T_ChequeTop = CP.T_pA4BigSide - T_A4BigSide;
                        T_ChequeLeft = (CP.T_pA4SmallSide - T_A4SmallSide) / 2;

                        rptCls.PrintOptions.PaperOrientation = CrystalDecisions.Shared.PaperOrientation.Landscape;
                    }
                    else if (CP.T_pChequeOrientation == "Portrait")
                    {
                        // Portrait example: with CP.T_pA4SmallSide 210, T_ChequeTop = (210 - 203)
                        // / 2 = 3.5 and T_ChequeLeft is 0.
                        T_ChequeTop = (CP.T_pA4SmallSide - T_A4BigSide) / 2;
                        T_ChequeLeft = 0;

                        rptCls.PrintOptions.PaperOrientation = CrystalDecisions.Shared.PaperOrientation.Portrait;
                    }

                    // The feeder settings override the orientation offsets. With CRL 1, TB 4 keeps
                    // both offsets, TB 3 sets the left offset to 0 and TB 5 pushes it to the far
                    // edge. With CRL 2, the top offset becomes 0 and TB 3, 4 and 5 treat the left
                    // offset the same way as with CRL 1. Any other combination leaves the
                    // orientation offsets as they are.
                    if (CP.T_pPAGE_FEEDER_CRL == 1 && CP.T_pPAGE_FEEDER_TB == 4)
                    {
                    }
                    else if (CP.T_pPAGE_FEEDER_CRL == 1 && CP.T_pPAGE_FEEDER_TB == 3)
                    {
                        T_ChequeLeft = 0;
                    }
                    else if (CP.T_pPAGE_FEEDER_CRL == 1 && CP.T_pPAGE_FEEDER_TB == 5)
                    {
                        // Example: CP.T_pA4SmallSide 210 gives 210 - 93 = 117, the whole remaining
                        // space rather than the half that landscape uses.
                        T_ChequeLeft = CP.T_pA4SmallSide - T_A4SmallSide;
                    }
                    else if (CP.T_pPAGE_FEEDER_CRL == 2 && CP.T_pPAGE_FEEDER_TB == 3)
                    {
                        T_ChequeTop = 0;
                        T_ChequeLeft = 0;
                    }
                    else if (CP.T_pPAGE_FEEDER_CRL == 2 && CP.T_pPAGE_FEEDER_TB == 4)
                    {
                        T_ChequeTop = 0;
                    }
                    else if (CP.T_pPAGE_FEEDER_CRL == 2 && CP.T_pPAGE_FEEDER_TB == 5)
                    {
                        T_ChequeTop = 0;
                        T_ChequeLeft = CP.T_pA4SmallSide - T_A4SmallSide;
                    }

                    // Reused handle for each report object in Sections[2]. Every lookup casts to
                    // TextObject, so each named object must be a text object in that section;
                    // otherwise the cast throws and the catch block shows the error.
                    CrystalDecisions.CrystalReports.Engine.TextObject txtTextObject = null;

                    //Account Payee printing
                    txtTextObject = (CrystalDecisions.CrystalReports.Engine.TextObject)rptCls.ReportDefinition.Sections[2].ReportObjects["txtAccountPayee"];
                    // Every Top in this method adds T_ChequeLeft and every Left adds T_ChequeTop,
                    // each scaled by CP.T_pMmToPixel; the sum is multiplied by 15 and rounded.
                    // Example: a stored top of 20 with T_ChequeLeft 58.5 and T_pMmToPixel 3.78
                    // gives (20 + 221.13) * 15 = 3616.95, which rounds to 3617. The account payee
                    // object is moved on every row regardless of ACCOUNT_PAYEE_VISIBILE, and its
                    // text and font stay as designed.
                    txtTextObject.Top = Convert.ToInt32(Math.Round((cmnService.J_ReturnDoubleValue(Convert.ToString(RD["ACCOUNT_PAYEE_TOP"])) + T_ChequeLeft * CP.T_pMmToPixel) * 15));
                    txtTextObject.Left = Convert.ToInt32(Math.Round((cmnService.J_ReturnDoubleValue(Convert.ToString(RD["ACCOUNT_PAYEE_LEFT"])) + T_ChequeTop * CP.T_pMmToPixel) * 15));

                    //Dated
                    if (Convert.ToString(RD["DATE_VISIBILE"]) == "1")
                    {
                        // Reached only when DATE_VISIBILE is "1". A BLOCK_PATTERN of "1" prints
                        // the date as eight boxes, D1, D2, M1, M2, Y1, Y2, Y3 and Y4, and hides
                        // the single txtDate field; any other value does the reverse.
                        if (Convert.ToString(RD["BLOCK_PATTERN"]) == "1")
                        {

                            txtTextObject = (CrystalDecisions.CrystalReports.Engine.TextObject)rptCls.ReportDefinition.Sections[2].ReportObjects["txtDate"];
                            txtTextObject.ObjectFormat.EnableSuppress = true;
                            // Must be set before the boxes below, because each box's Left offset
                            // is derived from it.
                            l_date_width = cmnService.J_ReturnInt32Value(Convert.ToString(RD["DATE_WIDTH"]));

                            txtTextObject = (CrystalDecisions.CrystalReports.Engine.TextObject)rptCls.ReportDefinition.Sections[2].ReportObjects["D1"];
                            txtTextObject.Top = Convert.ToInt32(Math.Round((cmnService.J_ReturnDoubleValue(Convert.ToString(RD["DATE_TOP"])) + T_ChequeLeft * CP.T_pMmToPixel) * 15));
                            txtTextObject.Left = Convert.ToInt32(Math.Round((cmnService.J_ReturnDoubleValue(Convert.ToString(RD["DATE_LEFT"])) + T_ChequeTop * CP.T_pMmToPixel) * 15));
                            // Each box is DATE_WIDTH * 15 / 8 wide after rounding, one eighth of
                            // the scaled date field.
                            txtTextObject.Width = Convert.ToInt32(Math.Round(cmnService.J_ReturnDoubleValue(Convert.ToString(RD["DATE_WIDTH"])) * 15 / 8d));
                            txtTextObject.ApplyFont(T_pFont);
                            // The PadLeft total width is (l_date_width / 8) / 8 in integer
                            // division. For a DATE_WIDTH of 80 that is 10 / 8 = 1, and PadLeft
                            // adds no spaces when the string already has that length.
                            txtTextObject.Text = cmnService.J_Left("D", 1).PadLeft((int)(l_date_width / 8L) / 8);

                            txtTextObject = (CrystalDecisions.CrystalReports.Engine.TextObject)rptCls.ReportDefinition.Sections[2].ReportObjects["D2"];
                            txtTextObject.Top = Convert.ToInt32(Math.Round((cmnService.J_ReturnDoubleValue(Convert.ToString(RD["DATE_TOP"])) + T_ChequeLeft * CP.T_pMmToPixel) * 15));
                            // Each later box moves right by l_date_width * 15 / 8 times its index,
                            // computed in long integer arithmetic, so the step is truncated before
                            // it is added. Example: a DATE_WIDTH of 85 gives 1275 / 8 = 159 per
                            // step, the same as the rounded box width of 159.375. D2 starts 159
                            // past D1, and Y4 starts 7 * 159 = 1113 past it.
                            txtTextObject.Left = Convert.ToInt32(Math.Round((cmnService.J_ReturnDoubleValue(Convert.ToString(RD["DATE_LEFT"])) + T_ChequeTop * CP.T_pMmToPixel) * 15 + l_date_width * 15L / 8L));
                            txtTextObject.Width = Convert.ToInt32(Math.Round(cmnService.J_ReturnDoubleValue(Convert.ToString(RD["DATE_WIDTH"])) * 15 / 8d));
                            txtTextObject.ApplyFont(T_pFont);
                            // The box texts are fixed placeholder letters, not the date from the
                            // form.
                            txtTextObject.Text = "D";

                            txtTextObject = (CrystalDecisions.CrystalReports.Engine.TextObject)rptCls.ReportDefinition.Sections[2].ReportObjects["M1"];
                            txtTextObject.Top = Convert.ToInt32(Math.Round((cmnService.J_ReturnDoubleValue(Convert.ToString(RD["DATE_TOP"])) + T_ChequeLeft * CP.T_pMmToPixel) * 15));
                            txtTextObject.Left = Convert.ToInt32(Math.Round((cmnService.J_ReturnDoubleValue(Convert.ToString(RD["DATE_LEFT"])) + T_ChequeTop * CP.T_pMmToPixel) * 15 + l_date_width * 15L / 8L * 2L));
                            txtTextObject.Width = Convert.ToInt32(Math.Round(cmnService.J_ReturnDoubleValue(Convert.ToString(RD["DATE_WIDTH"])) * 15 / 8d));
                            txtTextObject.ApplyFont(T_pFont);
                            txtTextObject.Text = "M";

                            txtTextObject = (CrystalDecisions.CrystalReports.Engine.TextObject)rptCls.ReportDefinition.Sections[2].ReportObjects["M2"];
                            txtTextObject.Top = Convert.ToInt32(Math.Round((cmnService.J_ReturnDoubleValue(Convert.ToString(RD["DATE_TOP"])) + T_ChequeLeft * CP.T_pMmToPixel) * 15));
                            txtTextObject.Left = Convert.ToInt32(Math.Round((cmnService.J_ReturnDoubleValue(Convert.ToString(RD["DATE_LEFT"])) + T_ChequeTop * CP.T_pMmToPixel) * 15 + l_date_width * 15L / 8L * 3L));
                            txtTextObject.Width = Convert.ToInt32(Math.Round(cmnService.J_ReturnDoubleValue(Convert.ToString(RD["DATE_WIDTH"])) * 15 / 8d));
                            txtTextObject.ApplyFont(T_pFont);
                            txtTextObject.Text = "M";

                            txtTextObject = (CrystalDecisions.CrystalReports.Engine.TextObject)rptCls.ReportDefinition.Sections[2].ReportObjects["Y1"];
                            txtTextObject.Top = Convert.ToInt32(Math.Round((cmnService.J_ReturnDoubleValue(Convert.ToString(RD["DATE_TOP"])) + T_ChequeLeft * CP.T_pMmToPixel) * 15));
                            txtTextObject.Left = Convert.ToInt32(Math.Round((cmnService.J_ReturnDoubleValue(Convert.ToString(RD["DATE_LEFT"])) + T_ChequeTop * CP.T_pMmToPixel) * 15 + l_date_width * 15L / 8L * 4L));
                            txtTextObject.Width = Convert.ToInt32(Math.Round(cmnService.J_ReturnDoubleValue(Convert.ToString(RD["DATE_WIDTH"])) * 15 / 8d));
                            txtTextObject.ApplyFont(T_pFont);
                            txtTextObject.Text = "Y";

                            txtTextObject = (CrystalDecisions.CrystalReports.Engine.TextObject)rptCls.ReportDefinition.Sections[2].ReportObjects["Y2"];
                            txtTextObject.Top = Convert.ToInt32(Math.Round((cmnService.J_ReturnDoubleValue(Convert.ToString(RD["DATE_TOP"])) + T_ChequeLeft * CP.T_pMmToPixel) * 15));
                            txtTextObject.Left = Convert.ToInt32(Math.Round((cmnService.J_ReturnDoubleValue(Convert.ToString(RD["DATE_LEFT"])) + T_ChequeTop * CP.T_pMmToPixel) * 15 + l_date_width * 15L / 8L * 5L));
                            txtTextObject.Width = Convert.ToInt32(Math.Round(cmnService.J_ReturnDoubleValue(Convert.ToString(RD["DATE_WIDTH"])) * 15 / 8d));
                            txtTextObject.ApplyFont(T_pFont);
                            txtTextObject.Text = "Y";

                            txtTextObject = (CrystalDecisions.CrystalReports.Engine.TextObject)rptCls.ReportDefinition.Sections[2].ReportObjects["Y3"];
                            txtTextObject.Top = Convert.ToInt32(Math.Round((cmnService.J_ReturnDoubleValue(Convert.ToString(RD["DATE_TOP"])) + T_ChequeLeft * CP.T_pMmToPixel) * 15));
                            txtTextObject.Left = Convert.ToInt32(Math.Round((cmnService.J_ReturnDoubleValue(Convert.ToString(RD["DATE_LEFT"])) + T_ChequeTop * CP.T_pMmToPixel) * 15 + l_date_width * 15L / 8L * 6L));
                            txtTextObject.Width = Convert.ToInt32(Math.Round(cmnService.J_ReturnDoubleValue(Convert.ToString(RD["DATE_WIDTH"])) * 15 / 8d));
                            txtTextObject.ApplyFont(T_pFont);
                            txtTextObject.Text = "Y";

                            txtTextObject = (CrystalDecisions.CrystalReports.Engine.TextObject)rptCls.ReportDefinition.Sections[2].ReportObjects["Y4"];
                            txtTextObject.Top = Convert.ToInt32(Math.Round((cmnService.J_ReturnDoubleValue(Convert.ToString(RD["DATE_TOP"])) + T_ChequeLeft * CP.T_pMmToPixel) * 15));
                            txtTextObject.Left = Convert.ToInt32(Math.Round((cmnService.J_ReturnDoubleValue(Convert.ToString(RD["DATE_LEFT"])) + T_ChequeTop * CP.T_pMmToPixel) * 15 + l_date_width * 15L / 8L * 7L));
                            txtTextObject.Width = Convert.ToInt32(Math.Round(cmnService.J_ReturnDoubleValue(Convert.ToString(RD["DATE_WIDTH"])) * 15 / 8d));
                            txtTextObject.ApplyFont(T_pFont);
                            txtTextObject.Text = "Y";
                        }
                        else
                        {
                            // Single-field date: the eight boxes are suppressed and txtDate shows
                            // the date text from MstChequeDesign.txtPayeeDate.
                            txtTextObject = (CrystalDecisions.CrystalReports.Engine.TextObject)rptCls.ReportDefinition.Sections[2].ReportObjects["D1"];
                            txtTextObject.ObjectFormat.EnableSuppress = true;
                            txtTextObject = (CrystalDecisions.CrystalReports.Engine.TextObject)rptCls.ReportDefinition.Sections[2].ReportObjects["D2"];
                            txtTextObject.ObjectFormat.EnableSuppress = true;
                            txtTextObject = (CrystalDecisions.CrystalReports.Engine.TextObject)rptCls.ReportDefinition.Sections[2].ReportObjects["M1"];
                            txtTextObject.ObjectFormat.EnableSuppress = true;
                            txtTextObject = (CrystalDecisions.CrystalReports.Engine.TextObject)rptCls.ReportDefinition.Sections[2].ReportObjects["M2"];
                            txtTextObject.ObjectFormat.EnableSuppress = true;
                            txtTextObject = (CrystalDecisions.CrystalReports.Engine.TextObject)rptCls.ReportDefinition.Sections[2].ReportObjects["Y1"];
                            txtTextObject.ObjectFormat.EnableSuppress = true;
                            txtTextObject = (CrystalDecisions.CrystalReports.Engine.TextObject)rptCls.ReportDefinition.Sections[2].ReportObjects["Y2"];
                            txtTextObject.ObjectFormat.EnableSuppress = true;
                            txtTextObject = (CrystalDecisions.CrystalReports.Engine.TextObject)rptCls.ReportDefinition.Sections[2].ReportObjects["Y3"];
                            txtTextObject.ObjectFormat.EnableSuppress = true;
                            txtTextObject = (CrystalDecisions.CrystalReports.Engine.TextObject)rptCls.ReportDefinition.Sections[2].ReportObjects["Y4"];
                            txtTextObject.ObjectFormat.EnableSuppress = true;
                            txtTextObject = (CrystalDecisions.CrystalReports.Engine.TextObject)rptCls.ReportDefinition.Sections[2].ReportObjects["txtDate"];
                            // txtDate keeps its designed width; only Top and Left are moved.
                            txtTextObject.Top = Convert.ToInt32(Math.Round((cmnService.J_ReturnDoubleValue(Convert.ToString(RD["DATE_TOP"])) + T_ChequeLeft * CP.T_pMmToPixel) * 15));
                            txtTextObject.Left = Convert.ToInt32(Math.Round((cmnService.J_ReturnDoubleValue(Convert.ToString(RD["DATE_LEFT"])) + T_ChequeTop * CP.T_pMmToPixel) * 15));
                            l_date_width = cmnService.J_ReturnInt32Value(Convert.ToString(RD["DATE_WIDTH"]));
                            txtTextObject.ApplyFont(T_pFont);
                            txtTextObject.Text = MstChequeDesign.txtPayeeDate.Text;
                        }
                    }
                    else
                    {
                        // When DATE_VISIBILE is anything other than "1", both the boxes and
                        // txtDate are suppressed.
                        txtTextObject = (CrystalDecisions.CrystalReports.Engine.TextObject)rptCls.ReportDefinition.Sections[2].ReportObjects["D1"];
                        txtTextObject.ObjectFormat.EnableSuppress = true;
                        txtTextObject = (CrystalDecisions.CrystalReports.Engine.TextObject)rptCls.ReportDefinition.Sections[2].ReportObjects["D2"];
                        txtTextObject.ObjectFormat.EnableSuppress = true;
                        txtTextObject = (CrystalDecisions.CrystalReports.Engine.TextObject)rptCls.ReportDefinition.Sections[2].ReportObjects["M1"];
                        txtTextObject.ObjectFormat.EnableSuppress = true;
                        txtTextObject = (CrystalDecisions.CrystalReports.Engine.TextObject)rptCls.ReportDefinition.Sections[2].ReportObjects["M2"];
                        txtTextObject.ObjectFormat.EnableSuppress = true;
                        txtTextObject = (CrystalDecisions.CrystalReports.Engine.TextObject)rptCls.ReportDefinition.Sections[2].ReportObjects["Y1"];
                        txtTextObject.ObjectFormat.EnableSuppress = true;
                        txtTextObject = (CrystalDecisions.CrystalReports.Engine.TextObject)rptCls.ReportDefinition.Sections[2].ReportObjects["Y2"];
                        txtTextObject.ObjectFormat.EnableSuppress = true;
                        txtTextObject = (CrystalDecisions.CrystalReports.Engine.TextObject)rptCls.ReportDefinition.Sections[2].ReportObjects["Y3"];
                        txtTextObject.ObjectFormat.EnableSuppress = true;
                        txtTextObject = (CrystalDecisions.CrystalReports.Engine.TextObject)rptCls.ReportDefinition.Sections[2].ReportObjects["Y4"];
                        txtTextObject.ObjectFormat.EnableSuppress = true;
                        txtTextObject = (CrystalDecisions.CrystalReports.Engine.TextObject)rptCls.ReportDefinition.Sections[2].ReportObjects["txtDate"];
                        txtTextObject.ObjectFormat.EnableSuppress = true;
                    }

                    //Name
                    txtTextObject = (CrystalDecisions.CrystalReports.Engine.TextObject)rptCls.ReportDefinition.Sections[2].ReportObjects["txtPayeeNameLine1"];
                    // The payee, amount-in-words, amount, payer, company, not-over and account
                    // fields all follow one shape. When the visibility column is "1", the object
                    // is moved and sized, then given the form's text followed by dashes. Otherwise
                    // the object is suppressed.
                    if (Convert.ToString(RD["PAYEE_LINE1_VISIBILE"]) == "1")
                    {
                        txtTextObject.Top = Convert.ToInt32(Math.Round((cmnService.J_ReturnDoubleValue(Convert.ToString(RD["PAYEE_LINE1_TOP"])) + T_ChequeLeft * CP.T_pMmToPixel) * 15));
                        txtTextObject.Left = Convert.ToInt32(Math.Round((cmnService.J_ReturnDoubleValue(Convert.ToString(RD["PAYEE_LINE1_LEFT"])) + T_ChequeTop * CP.T_pMmToPixel) * 15));
                        // Width is the stored width times 15, with no CP.T_pMmToPixel scaling and
                        // no page offset, unlike Top and Left.
                        txtTextObject.Width = Convert.ToInt32(Math.Round(cmnService.J_ReturnDoubleValue(Convert.ToString(RD["PAYEE_LINE1_WIDTH"])) * 15));
                        txtTextObject.ApplyFont(T_pFont);
                        // Width is assigned first because the dash count reads it. A stored width
                        // of 100 gives a Width of 1500, so 1500 dashes are appended after the
                        // payee name.
                        txtTextObject.Text = MstChequeDesign.txtPayeeName1stLine.Text + new string('-', txtTextObject.Width);
                    }
                    else
                    {
                        txtTextObject.ObjectFormat.EnableSuppress = true;
                    }

                    txtTextObject = (CrystalDecisions.CrystalReports.Engine.TextObject)rptCls.ReportDefinition.Sections[2].ReportObjects["txtPayeeNameLine2"];
                    if (Convert.ToString(RD["PAYEE_LINE2_VISIBILE"]) == "1")
                    {
                        txtTextObject.Top = Convert.ToInt32(Math.Round((cmnService.J_ReturnDoubleValue(Convert.ToString(RD["PAYEE_LINE2_TOP"])) + T_ChequeLeft * CP.T_pMmToPixel) * 15));
                        txtTextObject.Left = Convert.ToInt32(Math.Round((cmnService.J_ReturnDoubleValue(Convert.ToString(RD["PAYEE_LINE2_LEFT"])) + T_ChequeTop * CP.T_pMmToPixel) * 15));
                        txtTextObject.Width = Convert.ToInt32(Math.Round(cmnService.J_ReturnDoubleValue(Convert.ToString(RD["PAYEE_LINE2_WIDTH"])) * 15));
                        txtTextObject.ApplyFont(T_pFont);
                        txtTextObject.Text = MstChequeDesign.txtPayeeName2ndLine.Text + new string('-', txtTextObject.Width);
                    }
                    else
                    {
                        txtTextObject.ObjectFormat.EnableSuppress = true;
                    }

                    //Amount in words
                    txtTextObject = (CrystalDecisions.CrystalReports.Engine.TextObject)rptCls.ReportDefinition.Sections[2].ReportObjects["txtAmountInWordsLine1"];
                    // Each line of the amount in words has its own visibility column, so either
                    // line can be printed on its own.
                    if (Convert.ToString(RD["INWORDS1_VISIBILE"]) == "1")
                    {
                        txtTextObject.Top = Convert.ToInt32(Math.Round((cmnService.J_ReturnDoubleValue(Convert.ToString(RD["INWORDS1_TOP"])) + T_ChequeLeft * CP.T_pMmToPixel) * 15));
                        txtTextObject.Left = Convert.ToInt32(Math.Round((cmnService.J_ReturnDoubleValue(Convert.ToString(RD["INWORDS1_LEFT"])) + T_ChequeTop * CP.T_pMmToPixel) * 15));
                        txtTextObject.Width = Convert.ToInt32(Math.Round(cmnService.J_ReturnDoubleValue(Convert.ToString(RD["INWORDS1_WIDTH"])) * 15));
                        txtTextObject.ApplyFont(T_pFont);
                        txtTextObject.Text = MstChequeDesign.txtAmountInWords1stLine.Text + new string('-', txtTextObject.Width);
                    }
                    else
                    {
                        txtTextObject.ObjectFormat.EnableSuppress = true;
                    }

                    txtTextObject = (CrystalDecisions.CrystalReports.Engine.TextObject)rptCls.ReportDefinition.Sections[2].ReportObjects["txtAmountInWordsLine2"];
                    if (Convert.ToString(RD["INWORDS2_VISIBILE"]) == "1")
                    {
                        txtTextObject.Top = Convert.ToInt32(Math.Round((cmnService.J_ReturnDoubleValue(Convert.ToString(RD["INWORDS2_TOP"])) + T_ChequeLeft * CP.T_pMmToPixel) * 15));
                        txtTextObject.Left = Convert.ToInt32(Math.Round((cmnService.J_ReturnDoubleValue(Convert.ToString(RD["INWORDS2_LEFT"])) + T_ChequeTop * CP.T_pMmToPixel) * 15));
                        txtTextObject.Width = Convert.ToInt32(Math.Round(cmnService.J_ReturnDoubleValue(Convert.ToString(RD["INWORDS2_WIDTH"])) * 15));
                        txtTextObject.ApplyFont(T_pFont);
                        txtTextObject.Text = MstChequeDesign.txtAmountInWords2ndLine.Text + new string('-', txtTextObject.Width);
                    }
                    else
                    {
                        txtTextObject.ObjectFormat.EnableSuppress = true;
                    }

                    //Bearer line
                    txtTextObject = (CrystalDecisions.CrystalReports.Engine.TextObject)rptCls.ReportDefinition.Sections[2].ReportObjects["txtStrikeOut"];
                    // The bearer object is only moved and sized. Its text and font stay as
                    // designed in the report.
                    if (Convert.ToString(RD["BEARER_VISIBILE"]) == "1")
                    {
                        txtTextObject.Top = Convert.ToInt32(Math.Round((cmnService.J_ReturnDoubleValue(Convert.ToString(RD["BEARER_TOP"])) + T_ChequeLeft * CP.T_pMmToPixel) * 15));
                        txtTextObject.Left = Convert.ToInt32(Math.Round((cmnService.J_ReturnDoubleValue(Convert.ToString(RD["BEARER_LEFT"])) + T_ChequeTop * CP.T_pMmToPixel) * 15));
                        txtTextObject.Width = Convert.ToInt32(Math.Round(cmnService.J_ReturnDoubleValue(Convert.ToString(RD["BEARER_WIDTH"])) * 15));
                    }
                    else
                    {
                        txtTextObject.ObjectFormat.EnableSuppress = true;
                    }

                    //Cheque amount
                    txtTextObject = (CrystalDecisions.CrystalReports.Engine.TextObject)rptCls.ReportDefinition.Sections[2].ReportObjects["txtChequeAmount"];
                    if (Convert.ToString(RD["AMOUNT_VISIBILE"]) == "1")
                    {
                        txtTextObject.Top = Convert.ToInt32(Math.Round((cmnService.J_ReturnDoubleValue(Convert.ToString(RD["AMOUNT_TOP"])) + T_ChequeLeft * CP.T_pMmToPixel) * 15));
                        txtTextObject.Left = Convert.ToInt32(Math.Round((cmnService.J_ReturnDoubleValue(Convert.ToString(RD["AMOUNT_LEFT"])) + T_ChequeTop * CP.T_pMmToPixel) * 15));
                        txtTextObject.Width = Convert.ToInt32(Math.Round(cmnService.J_ReturnDoubleValue(Convert.ToString(RD["AMOUNT_WIDTH"])) * 15));
                        txtTextObject.ApplyFont(T_pFont);
                        // The amount shown is the raw text of the form's amount box, followed by
                        // as many dashes as the object's Width.
                        txtTextObject.Text = MstChequeDesign.txtChequeAmount.Text + new string('-', txtTextObject.Width);
                    }
                    else
                    {
                        txtTextObject.ObjectFormat.EnableSuppress = true;
                    }

                    //Responsible Person
                    txtTextObject = (CrystalDecisions.CrystalReports.Engine.TextObject)rptCls.ReportDefinition.Sections[2].ReportObjects["txtPayerName"];
                    if (Convert.ToString(RD["RESPONSIBLE_PERSON_VISIBILE"]) == "1")
                    {
                        txtTextObject.Top = Convert.ToInt32(Math.Round((cmnService.J_ReturnDoubleValue(Convert.ToString(RD["RESPONSIBLE_PERSON_TOP"])) + T_ChequeLeft * CP.T_pMmToPixel) * 15));
                        txtTextObject.Left = Convert.ToInt32(Math.Round((cmnService.J_ReturnDoubleValue(Convert.ToString(RD["RESPONSIBLE_PERSON_LEFT"])) + T_ChequeTop * CP.T_pMmToPixel) * 15));
                        txtTextObject.Width = Convert.ToInt32(Math.Round(cmnService.J_ReturnDoubleValue(Convert.ToString(RD["RESPONSIBLE_PERSON_WIDTH"])) * 15));
                        // There is no ApplyFont call here, so the payer name keeps the report's
                        // designed font. The same holds for the company name and the account
                        // number below.
                        txtTextObject.Text = MstChequeDesign.txtPayerName.Text + new string('-', txtTextObject.Width);
                    }
                    else
                    {
                        txtTextObject.ObjectFormat.EnableSuppress = true;
                    }

                    //Company Name
                    txtTextObject = (CrystalDecisions.CrystalReports.Engine.TextObject)rptCls.ReportDefinition.Sections[2].ReportObjects["txtCompanyName"];
                    if (Convert.ToString(RD["COMPANY_NAME_VISIBILE"]) == "1")
                    {
                        txtTextObject.Top = Convert.ToInt32(Math.Round((cmnService.J_ReturnDoubleValue(Convert.ToString(RD["COMPANY_NAME_TOP"])) + T_ChequeLeft * CP.T_pMmToPixel) * 15));
                        txtTextObject.Left = Convert.ToInt32(Math.Round((cmnService.J_ReturnDoubleValue(Convert.ToString(RD["COMPANY_NAME_LEFT"])) + T_ChequeTop * CP.T_pMmToPixel) * 15));
                        txtTextObject.Width = Convert.ToInt32(Math.Round(cmnService.J_ReturnDoubleValue(Convert.ToString(RD["COMPANY_NAME_WIDTH"])) * 15));
                        txtTextObject.Text = MstChequeDesign.txtCompanyName.Text + new string('-', txtTextObject.Width);
                    }
                    else
                    {
                        txtTextObject.ObjectFormat.EnableSuppress = true;
                    }

                    //Not Over
                    txtTextObject = (CrystalDecisions.CrystalReports.Engine.TextObject)rptCls.ReportDefinition.Sections[2].ReportObjects["txtNotOver"];
                    // Not over prints only when CP.T_pDisplayNotOver is exactly "Yes" and
                    // NOT_OVER_VISIBLE is "1". If either check fails, the object is suppressed.
                    if (CP.T_pDisplayNotOver == "Yes")
                    {
                        if (Convert.ToString(RD["NOT_OVER_VISIBLE"]) == "1")
                        {
                            txtTextObject.Top = Convert.ToInt32(Math.Round((cmnService.J_ReturnDoubleValue(Convert.ToString(RD["NOT_OVER_TOP"])) + T_ChequeLeft * CP.T_pMmToPixel) * 15));
                            txtTextObject.Left = Convert.ToInt32(Math.Round((cmnService.J_ReturnDoubleValue(Convert.ToString(RD["NOT_OVER_LEFT"])) + T_ChequeTop * CP.T_pMmToPixel) * 15));
                            txtTextObject.Width = Convert.ToInt32(Math.Round(cmnService.J_ReturnDoubleValue(Convert.ToString(RD["NOT_OVER_WIDTH"])) * 15));
                            txtTextObject.ApplyFont(T_pFont);
                            txtTextObject.Text = MstChequeDesign.txtNotOver.Text + new string('-', txtTextObject.Width);
                        }
                        else
                        {
                            txtTextObject.ObjectFormat.EnableSuppress = true;
                        }
                    }
                    else
                    {
                        txtTextObject.ObjectFormat.EnableSuppress = true;
                    }

                    //Account Number
                    txtTextObject = (CrystalDecisions.CrystalReports.Engine.TextObject)rptCls.ReportDefinition.Sections[2].ReportObjects["txtAccountNo"];
                    if (Convert.ToString(RD["ACCOUNT_NO_VISIBILE"]) == "1")
                    {
                        txtTextObject.Top = Convert.ToInt32(Math.Round((cmnService.J_ReturnDoubleValue(Convert.ToString(RD["ACCOUNT_NO_TOP"])) + T_ChequeLeft * CP.T_pMmToPixel) * 15));
                        txtTextObject.Left = Convert.ToInt32(Math.Round((cmnService.J_ReturnDoubleValue(Convert.ToString(RD["ACCOUNT_NO_LEFT"])) + T_ChequeTop * CP.T_pMmToPixel) * 15));
                        txtTextObject.Width = Convert.ToInt32(Math.Round(cmnService.J_ReturnDoubleValue(Convert.ToString(RD["ACCOUNT_NO_WIDTH"])) * 15));
                        // The account number text comes from MstChequeDesign.txtAccountNo, with
                        // the same dash fill as the other fields.
                        txtTextObject.Text = MstChequeDesign.txtAccountNo.Text + new string('-', txtTextObject.Width);
                    }
                    else
                    {
                        txtTextObject.ObjectFormat.EnableSuppress = true;
                    }
                }

                // Closed here only on the normal path; after an exception, the catch block closes
                // it instead.
                RD.Close();
                RD.Dispose();

                // The report's data source is the whole temporary design table, fetched again
                // after the layout reader is closed.
                strQueryString = "SELECT * FROM TEMP_MST_CHEQUE_DESIGN";

                // The output mode is matched exactly. Any value other than "Direct Print" or "Show
                // Preview" ends with the layout built but nothing printed or shown.
                if (CP.T_pMANAGE_OUTPUT == "Direct Print")
                {
                    DataSet objDS = dmlService.J_ExecSqlReturnDataSet(strQueryString);
                    // An empty table sends nothing to the printer and shows no message.
                    if (objDS.Tables[0].Rows.Count > 0)
                    {
                        rptCls.SetDataSource(objDS.Tables[0]);
                        // Uses the printer currently selected in prntDialog's settings.
                        rptCls.PrintOptions.PrinterName = prntDialog.PrinterSettings.PrinterName;
                        // Prints one copy, not collated, with 0 given as both the start page and
                        // the end page.
                        rptCls.PrintToPrinter(1, false, 0, 0);
                    }
                }
                else if (CP.T_pMANAGE_OUTPUT == "Show Preview")
                {
                    // Passes the rptcls field, which holds the same report as rptCls, together
                    // with the query string. The dataset fetch from the direct-print branch is not
                    // done on this path.
                    PrintDirecttoPrinter(ref rptcls, this, strQueryString);
                }

            }
            catch (Exception ex)
            {
                // Close and Dispose are called whenever the reader was created, even if the normal
                // path had already closed it before the failure.
                if (RD != null)
                {
                    RD.Close();
                    RD.Dispose();
                }
                Cursor = Cursors.Default;

                // The cursor is reset first. Any exception whose message contains
                // "CRYSTALDECISIONS", in any letter case, is shown as the configured
                // CP.T_pCrystalNotFoundMessage; every other exception shows its own message text.
                if (ex.Message.ToUpper().Contains("CRYSTALDECISIONS"))
                    cmnService.J_UserMessage(CP.T_pCrystalNotFoundMessage);
                else
                    cmnService.J_UserMessage(ex.Message);
            }
        }
    }
}
