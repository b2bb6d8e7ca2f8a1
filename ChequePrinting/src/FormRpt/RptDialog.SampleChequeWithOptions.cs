/*
 * Builds a sample cheque from the layout in the temporary cheque design table, then either prints
 * it straight away or passes it to the preview path. PrintSampleCheque loads setup first and may
 * copy a rubber stamp image file into that table. It then reads the layout columns and, for each
 * named text and image object in section 2 of a crPrintSampleCheque report, either moves and sizes
 * it or suppresses it. Each position adds a stored coordinate to a page offset chosen from the
 * orientation and page feeder settings in the shared CP values, with sample text taken from
 * MstChequeDesign's fields. The same table is then read again as the report's data source, and any
 * exception is shown to the user instead of being thrown.
 */
namespace ChequePrinting.FormRpt
{
    using ADODB;
    using ChequePrinting;
    using ChequePrinting.Classes;
    using ChequePrinting.Controls;
    using ChequePrinting.Helper;
    using ChequePrinting.MDIMain;
    using ChequePrinting.Reports;
    using ChequePrinting.Reports.Transaction;
    using ChequePrinting.Reports.Utility;
    using CrystalDecisions.CrystalReports.Engine;
    using CrystalDecisions.Shared;
    using CrystalDecisions.Windows.Forms;
    using System;
    using System.Data;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Resources;
    using System.Windows.Forms;

    public partial class RptDialog : Form
    {
        /// <summary>
        /// blnDisplayAccountNumber and blnDisplayRubberStamp decide whether the account number and
        /// stamp objects appear at all, independent of the design table's own visibility flags.
        /// RubberStampWidth and RubberStampHeight become the image object's size after scaling by
        /// T_pMmToPixel and 15. TempDesign set to true skips the offsets that shift the stamp
        /// against the configured stamp size. Nothing is returned; a failure ends in a message
        /// through J_UserMessage.
        /// </summary>
        public void PrintSampleCheque(long ChequeDesignID, bool blnDisplayAccountNumber, string strAccountNumber, bool blnDisplayRubberStamp, string strRubberStampPath, double RubberStampWidth, double RubberStampHeight, bool TempDesign)
        {
            // Declared outside the try so the catch block can close the reader if something fails
            // after it has been opened.
            IDataReader rstSampleCheque = null;
            // left and top hold the page offset for the whole cheque in the same unit as
            // T_pA4BigSide and T_pA4SmallSide. Every object's stored position later has this
            // offset added after scaling by T_pMmToPixel.
            double left = 0.0;
            double top = 0.0;
            // Holds DATE_WIDTH as a whole number so the block-pattern date boxes can be spaced
            // with integer arithmetic.
            long lngWidth = 0L;
            TextObject txtAccountPayee;
            TextObject txtDate;
            TextObject D1;
            TextObject D2;
            TextObject M1;
            TextObject M2;
            TextObject Y1;
            TextObject Y2;
            TextObject Y3;
            TextObject Y4;
            TextObject txtPayeeNameLine1;
            TextObject txtPayeeNameLine2;
            TextObject txtAmountInWordsLine1;
            TextObject txtAmountInWordsLine2;
            TextObject txtStrikeOut;
            TextObject txtChequeAmount;
            TextObject txtPayerName;
            TextObject txtCompanyName;
            TextObject txtNotOver;
            TextObject txtAccountNo;
            BlobFieldObject RUBBERSTAMPIMAGE;
            try
            {
                // Nothing is printed and no message is shown when setup cannot be loaded. Every CP
                // value read below depends on that setup.
                if (!this.ChequePrinting.GetSetup())
                {
                    return;
                }
                // The image is written into the temporary design table only when the file exists.
                // The report's blob field reads it from there once that table becomes the data
                // source. If the flag is set but the file is missing, the stamp object is still
                // positioned below, but no new image is inserted.
                if (blnDisplayRubberStamp && cmnService.J_IsFileExist(strRubberStampPath))
                {
                    this.ChequePrinting.InsertImageFileToTable(strRubberStampPath, global::ChequePrinting.Classes.CP.T_ptblTEMP_MST_CHEQUE_DESIGN, "RUBBER_STAMP_IMAGE");
                }
                // A fresh report instance is created on each call, so earlier suppressions or
                // moves do not carry over.
                this.rptcls = new crPrintSampleCheque();
                // The two-argument Font constructor gives a regular style. That font stays in use
                // when T_pFontStyle is not one of the three strings tested below.
                FontFamily family = new FontFamily(global::ChequePrinting.Classes.CP.T_pFontName);
                // The configured size goes through J_ReturnInt64Value and is cast to float, so any
                // fractional part it loses there is not recovered.
                Font font = new Font(family, (float)cmnService.J_ReturnInt64Value(global::ChequePrinting.Classes.CP.T_pFontSize));
                if (global::ChequePrinting.Classes.CP.T_pFontStyle == "Bold")
                {
                    font = new Font(family, (float)cmnService.J_ReturnInt64Value(global::ChequePrinting.Classes.CP.T_pFontSize), FontStyle.Bold);
                }
                else if (global::ChequePrinting.Classes.CP.T_pFontStyle == "Italic")
                {
                    font = new Font(family, (float)cmnService.J_ReturnInt64Value(global::ChequePrinting.Classes.CP.T_pFontSize), FontStyle.Italic);
                }
                else if (global::ChequePrinting.Classes.CP.T_pFontStyle == "Regular")
                {
                    font = new Font(family, (float)cmnService.J_ReturnInt64Value(global::ChequePrinting.Classes.CP.T_pFontSize), FontStyle.Regular);
                }
                // Reads position, width and visibility columns for every cheque element, plus the
                // block-pattern flag and the stamp position. The column names, including the
                // VISIBILE spelling and the single NOT_OVER_VISIBLE, must match the table exactly,
                // because the reader is indexed by these names below.
                this.strSQL = "SELECT " +
                    "ACCOUNT_PAYEE_TOP, " +
                    "ACCOUNT_PAYEE_LEFT, " +
                    "ACCOUNT_PAYEE_WIDTH, " +
                    "ACCOUNT_PAYEE_VISIBILE, " +
                    "DATE_TOP, " +
                    "DATE_LEFT, " +
                    "DATE_WIDTH, " +
                    "DATE_VISIBILE, " +
                    "PAYEE_LINE1_TOP, " +
                    "PAYEE_LINE1_LEFT, " +
                    "PAYEE_LINE1_WIDTH, " +
                    "PAYEE_LINE1_VISIBILE, " +
                    "PAYEE_LINE2_TOP, " +
                    "PAYEE_LINE2_LEFT, " +
                    "PAYEE_LINE2_WIDTH, " +
                    "PAYEE_LINE2_VISIBILE, " +
                    "BEARER_TOP, " +
                    "BEARER_LEFT, " +
                    "BEARER_WIDTH, " +
                    "BEARER_VISIBILE, " +
                    "INWORDS1_TOP, " +
                    "INWORDS1_LEFT, " +
                    "INWORDS1_WIDTH, " +
                    "INWORDS1_VISIBILE, " +
                    "INWORDS2_TOP, " +
                    "INWORDS2_LEFT, " +
                    "INWORDS2_WIDTH, " +
                    "INWORDS2_VISIBILE, " +
                    "AMOUNT_TOP, " +
                    "AMOUNT_LEFT, " +
                    "AMOUNT_WIDTH, " +
                    "AMOUNT_VISIBILE, " +
                    "COMPANY_NAME_TOP, " +
                    "COMPANY_NAME_LEFT, " +
                    "COMPANY_NAME_WIDTH, " +
                    "COMPANY_NAME_VISIBILE, " +
                    "NOT_OVER_TOP, " +
                    "NOT_OVER_LEFT, " +
                    "NOT_OVER_WIDTH, " +
                    "NOT_OVER_VISIBLE, " +
                    "ACCOUNT_NO_TOP, " +
                    "ACCOUNT_NO_LEFT, " +
                    "ACCOUNT_NO_WIDTH, " +
                    "ACCOUNT_NO_VISIBILE, " +
                    "RESPONSIBLE_PERSON_TOP, " +
                    "RESPONSIBLE_PERSON_LEFT, " +
                    "RESPONSIBLE_PERSON_WIDTH, " +
                    "RESPONSIBLE_PERSON_VISIBILE, " +
                    "BLOCK_PATTERN, " +
                    "RUBBER_STAMP_TOP, " +
                    "RUBBER_STAMP_LEFT " +
                    "FROM " +
                    $"{(global::ChequePrinting.Classes.CP.T_ptblTEMP_MST_CHEQUE_DESIGN)} ";
                // A null reader ends the method quietly, with nothing printed and no message.
                rstSampleCheque = dmlService.J_ExecSqlReturnReader(this.strSQL);
                if (rstSampleCheque == null)
                {
                    return;
                }
                // Every pass sets the same report objects, so the loop body is written for the
                // design table's row. Section index 2 and each object name must exist in the
                // report; a missing name throws and ends up in the catch block as a message.
                while (rstSampleCheque.Read())
                {
                    // These two constants are subtracted from the page sides to place the cheque
                    // on the sheet.
                    double num98 = 93.0;
                    double num99 = 203.0;
                    // For example, if T_pA4BigSide is 297 and T_pA4SmallSide is 210, landscape
                    // gives left = 297 - 203 = 94 and top = (210 - 93) / 2 = 58.5, which centres
                    // vertically and pushes to the right edge. Portrait gives left = (210 - 203) /
                    // 2 = 3.5 and top = 0.
                    if (global::ChequePrinting.Classes.CP.T_pChequeOrientation == "Landscape")
                    {
                        left = global::ChequePrinting.Classes.CP.T_pA4BigSide - num99;
                        top = (global::ChequePrinting.Classes.CP.T_pA4SmallSide - num98) / 2.0;
                        this.rptcls.PrintOptions.PaperOrientation = PaperOrientation.Landscape;
                    }
                    else if (global::ChequePrinting.Classes.CP.T_pChequeOrientation == "Portrait")
                    {
                        left = (global::ChequePrinting.Classes.CP.T_pA4SmallSide - num99) / 2.0;
                        top = 0.0;
                        this.rptcls.PrintOptions.PaperOrientation = PaperOrientation.Portrait;
                    }
                    // The page feeder settings override the offset from the orientation. When
                    // T_pPAGE_FEEDER_CRL is 1, TB 3 moves the cheque to the top and TB 5 to the
                    // bottom (small side minus 93); any other TB value keeps the orientation's
                    // top.
                    if (global::ChequePrinting.Classes.CP.T_pPAGE_FEEDER_CRL == 1L)
                    {
                        if (global::ChequePrinting.Classes.CP.T_pPAGE_FEEDER_TB == 3L)
                        {
                            top = 0.0;
                        }
                        else if (global::ChequePrinting.Classes.CP.T_pPAGE_FEEDER_TB == 5L)
                        {
                            top = global::ChequePrinting.Classes.CP.T_pA4SmallSide - num98;
                        }
                    }
                    else if (global::ChequePrinting.Classes.CP.T_pPAGE_FEEDER_CRL == 2L)
                    {
                        // When T_pPAGE_FEEDER_CRL is 2, left is forced to 0 for TB 3, 4 and 5. TB
                        // 3 also sets top to 0, TB 5 moves it to the bottom, and TB 4 keeps the
                        // orientation's top.
                        if (global::ChequePrinting.Classes.CP.T_pPAGE_FEEDER_TB == 3L)
                        {
                            left = 0.0;
                            top = 0.0;
                        }
                        else if (global::ChequePrinting.Classes.CP.T_pPAGE_FEEDER_TB == 4L)
                        {
                            left = 0.0;
                        }
                        else if (global::ChequePrinting.Classes.CP.T_pPAGE_FEEDER_TB == 5L)
                        {
                            left = 0.0;
                            top = global::ChequePrinting.Classes.CP.T_pA4SmallSide - num98;
                        }
                    }
                    txtAccountPayee = (TextObject)this.rptcls.ReportDefinition.Sections[2].ReportObjects["txtAccountPayee"];
                    // A visibility column counts as on only when its text is exactly "1"; null,
                    // "0" or anything else suppresses the object.
                    if (Convert.ToString(rstSampleCheque["ACCOUNT_PAYEE_VISIBILE"]) == "1")
                    {
                        // The stored coordinate and the scaled page offset are added first, then
                        // multiplied by 15 and rounded, because Crystal Reports places objects in
                        // twips (15 twips per pixel at 96 DPI). Example: stored top 40 with an
                        // offset of 0 gives 600 twips. Width gets no offset, only the factor 15.
                        txtAccountPayee.Top = (int)Math.Round((cmnService.J_ReturnDoubleValue(Convert.ToString(rstSampleCheque["ACCOUNT_PAYEE_TOP"])) + (top * global::ChequePrinting.Classes.CP.T_pMmToPixel)) * 15.0);
                        txtAccountPayee.Left = (int)Math.Round((cmnService.J_ReturnDoubleValue(Convert.ToString(rstSampleCheque["ACCOUNT_PAYEE_LEFT"])) + (left * global::ChequePrinting.Classes.CP.T_pMmToPixel)) * 15.0);
                        txtAccountPayee.Width = (int)Math.Round(cmnService.J_ReturnDoubleValue(Convert.ToString(rstSampleCheque["ACCOUNT_PAYEE_WIDTH"])) * 15.0);
                    }
                    else
                    {
                        // Suppressing hides the object but leaves its design-time position alone.
                        txtAccountPayee.ObjectFormat.EnableSuppress = true;
                    }
                    // When the date is visible, either the eight single-character boxes or the
                    // single txtDate object is shown, never both. When it is hidden, all nine date
                    // objects are suppressed.
                    if (Convert.ToString(rstSampleCheque["DATE_VISIBILE"]) == "1")
                    {
                        // BLOCK_PATTERN "1" draws the date as eight boxes in the order D, D, M, M,
                        // Y, Y, Y, Y, all on DATE_TOP and sharing DATE_WIDTH in equal eighths.
                        if (Convert.ToString(rstSampleCheque["BLOCK_PATTERN"]) == "1")
                        {
                            txtDate = (TextObject)this.rptcls.ReportDefinition.Sections[2].ReportObjects["txtDate"];
                            txtDate.ObjectFormat.EnableSuppress = true;
                            // J_ReturnInt32Value turns the width text into an integer, so the box
                            // spacing below uses integer division, while each box's width is
                            // computed in floating point.
                            lngWidth = cmnService.J_ReturnInt32Value(Convert.ToString(rstSampleCheque["DATE_WIDTH"]));
                            D1 = (TextObject)this.rptcls.ReportDefinition.Sections[2].ReportObjects["D1"];
                            D1.Top = (int)Math.Round((cmnService.J_ReturnDoubleValue(Convert.ToString(rstSampleCheque["DATE_TOP"])) + (top * global::ChequePrinting.Classes.CP.T_pMmToPixel)) * 15.0);
                            D1.Left = (int)Math.Round((cmnService.J_ReturnDoubleValue(Convert.ToString(rstSampleCheque["DATE_LEFT"])) + (left * global::ChequePrinting.Classes.CP.T_pMmToPixel)) * 15.0);
                            // Each box is one eighth of the date width in twips. Example:
                            // DATE_WIDTH 100 gives Math.Round(1500 / 8.0) = Math.Round(187.5) =
                            // 188, since Math.Round rounds halves to the even number.
                            D1.Width = (int)Math.Round((cmnService.J_ReturnDoubleValue(Convert.ToString(rstSampleCheque["DATE_WIDTH"])) * 15.0) / 8.0);
                            D1.ApplyFont(font);
                            // The first box's text is padded on the left to lngWidth / 8 / 8
                            // characters. For example, DATE_WIDTH 160 gives 2, so a one-character
                            // result becomes one space plus the letter. PadLeft leaves the text
                            // unchanged when that count is no larger than its length.
                            D1.Text = cmnService.J_Left("D", 1).PadLeft((int)(lngWidth / 8L / 8L));
                            D2 = (TextObject)this.rptcls.ReportDefinition.Sections[2].ReportObjects["D2"];
                            D2.Top = (int)Math.Round((cmnService.J_ReturnDoubleValue(Convert.ToString(rstSampleCheque["DATE_TOP"])) + (top * global::ChequePrinting.Classes.CP.T_pMmToPixel)) * 15.0);
                            // Box k (counting D1 as 0) is shifted right by k times lngWidth * 15 /
                            // 8 in integer arithmetic. With DATE_WIDTH 100 the step is 1500 / 8 =
                            // 187, one twip less than the rounded box width of 188, so
                            // neighbouring boxes can overlap by a twip each.
                            D2.Left = (int)Math.Round(((cmnService.J_ReturnDoubleValue(Convert.ToString(rstSampleCheque["DATE_LEFT"])) + (left * global::ChequePrinting.Classes.CP.T_pMmToPixel)) * 15.0) + (lngWidth * 15L / 8L));
                            D2.Width = (int)Math.Round((cmnService.J_ReturnDoubleValue(Convert.ToString(rstSampleCheque["DATE_WIDTH"])) * 15.0) / 8.0);
                            D2.ApplyFont(font);
                            D2.Text = "D";
                            M1 = (TextObject)this.rptcls.ReportDefinition.Sections[2].ReportObjects["M1"];
                            M1.Top = (int)Math.Round((cmnService.J_ReturnDoubleValue(Convert.ToString(rstSampleCheque["DATE_TOP"])) + (top * global::ChequePrinting.Classes.CP.T_pMmToPixel)) * 15.0);
                            M1.Left = (int)Math.Round(((cmnService.J_ReturnDoubleValue(Convert.ToString(rstSampleCheque["DATE_LEFT"])) + (left * global::ChequePrinting.Classes.CP.T_pMmToPixel)) * 15.0) + (lngWidth * 15L / 8L * 2L));
                            M1.Width = (int)Math.Round((cmnService.J_ReturnDoubleValue(Convert.ToString(rstSampleCheque["DATE_WIDTH"])) * 15.0) / 8.0);
                            M1.ApplyFont(font);
                            M1.Text = "M";
                            M2 = (TextObject)this.rptcls.ReportDefinition.Sections[2].ReportObjects["M2"];
                            M2.Top = (int)Math.Round((cmnService.J_ReturnDoubleValue(Convert.ToString(rstSampleCheque["DATE_TOP"])) + (top * global::ChequePrinting.Classes.CP.T_pMmToPixel)) * 15.0);
                            M2.Left = (int)Math.Round(((cmnService.J_ReturnDoubleValue(Convert.ToString(rstSampleCheque["DATE_LEFT"])) + (left * global::ChequePrinting.Classes.CP.T_pMmToPixel)) * 15.0) + (lngWidth * 15L / 8L * 3L));
                            M2.Width = (int)Math.Round((cmnService.J_ReturnDoubleValue(Convert.ToString(rstSampleCheque["DATE_WIDTH"])) * 15.0) / 8.0);
                            M2.ApplyFont(font);
                            M2.Text = "M";
                            Y1 = (TextObject)this.rptcls.ReportDefinition.Sections[2].ReportObjects["Y1"];
                            Y1.Top = (int)Math.Round((cmnService.J_ReturnDoubleValue(Convert.ToString(rstSampleCheque["DATE_TOP"])) + (top * global::ChequePrinting.Classes.CP.T_pMmToPixel)) * 15.0);
                            Y1.Left = (int)Math.Round(((cmnService.J_ReturnDoubleValue(Convert.ToString(rstSampleCheque["DATE_LEFT"])) + (left * global::ChequePrinting.Classes.CP.T_pMmToPixel)) * 15.0) + (lngWidth * 15L / 8L * 4L));
                            Y1.Width = (int)Math.Round((cmnService.J_ReturnDoubleValue(Convert.ToString(rstSampleCheque["DATE_WIDTH"])) * 15.0) / 8.0);
                            Y1.ApplyFont(font);
                            Y1.Text = "Y";
                            Y2 = (TextObject)this.rptcls.ReportDefinition.Sections[2].ReportObjects["Y2"];
                            Y2.Top = (int)Math.Round((cmnService.J_ReturnDoubleValue(Convert.ToString(rstSampleCheque["DATE_TOP"])) + (top * global::ChequePrinting.Classes.CP.T_pMmToPixel)) * 15.0);
                            Y2.Left = (int)Math.Round(((cmnService.J_ReturnDoubleValue(Convert.ToString(rstSampleCheque["DATE_LEFT"])) + (left * global::ChequePrinting.Classes.CP.T_pMmToPixel)) * 15.0) + (lngWidth * 15L / 8L * 5L));
                            Y2.Width = (int)Math.Round((cmnService.J_ReturnDoubleValue(Convert.ToString(rstSampleCheque["DATE_WIDTH"])) * 15.0) / 8.0);
                            Y2.ApplyFont(font);
                            Y2.Text = "Y";
                            Y3 = (TextObject)this.rptcls.ReportDefinition.Sections[2].ReportObjects["Y3"];
                            Y3.Top = (int)Math.Round((cmnService.J_ReturnDoubleValue(Convert.ToString(rstSampleCheque["DATE_TOP"])) + (top * global::ChequePrinting.Classes.CP.T_pMmToPixel)) * 15.0);
                            Y3.Left = (int)Math.Round(((cmnService.J_ReturnDoubleValue(Convert.ToString(rstSampleCheque["DATE_LEFT"])) + (left * global::ChequePrinting.Classes.CP.T_pMmToPixel)) * 15.0) + (lngWidth * 15L / 8L * 6L));
                            Y3.Width = (int)Math.Round((cmnService.J_ReturnDoubleValue(Convert.ToString(rstSampleCheque["DATE_WIDTH"])) * 15.0) / 8.0);
                            Y3.ApplyFont(font);
                            Y3.Text = "Y";
                            Y4 = (TextObject)this.rptcls.ReportDefinition.Sections[2].ReportObjects["Y4"];
                            Y4.Top = (int)Math.Round((cmnService.J_ReturnDoubleValue(Convert.ToString(rstSampleCheque["DATE_TOP"])) + (top * global::ChequePrinting.Classes.CP.T_pMmToPixel)) * 15.0);
                            // The last box sits at seven steps. With DATE_WIDTH 160 each step is
                            // 300 twips, so Y4 starts 2100 twips after DATE_LEFT and ends at 2400,
                            // the full date width.
                            Y4.Left = (int)Math.Round(((cmnService.J_ReturnDoubleValue(Convert.ToString(rstSampleCheque["DATE_LEFT"])) + (left * global::ChequePrinting.Classes.CP.T_pMmToPixel)) * 15.0) + (lngWidth * 15L / 8L * 7L));
                            Y4.Width = (int)Math.Round((cmnService.J_ReturnDoubleValue(Convert.ToString(rstSampleCheque["DATE_WIDTH"])) * 15.0) / 8.0);
                            Y4.ApplyFont(font);
                            Y4.Text = "Y";
                        }
                        else
                        {
                            // In the single-field layout, all eight block boxes are suppressed so
                            // only txtDate shows.
                            D1 = (TextObject)this.rptcls.ReportDefinition.Sections[2].ReportObjects["D1"];
                            D1.ObjectFormat.EnableSuppress = true;
                            D2 = (TextObject)this.rptcls.ReportDefinition.Sections[2].ReportObjects["D2"];
                            D2.ObjectFormat.EnableSuppress = true;
                            M1 = (TextObject)this.rptcls.ReportDefinition.Sections[2].ReportObjects["M1"];
                            M1.ObjectFormat.EnableSuppress = true;
                            M2 = (TextObject)this.rptcls.ReportDefinition.Sections[2].ReportObjects["M2"];
                            M2.ObjectFormat.EnableSuppress = true;
                            Y1 = (TextObject)this.rptcls.ReportDefinition.Sections[2].ReportObjects["Y1"];
                            Y1.ObjectFormat.EnableSuppress = true;
                            Y2 = (TextObject)this.rptcls.ReportDefinition.Sections[2].ReportObjects["Y2"];
                            Y2.ObjectFormat.EnableSuppress = true;
                            Y3 = (TextObject)this.rptcls.ReportDefinition.Sections[2].ReportObjects["Y3"];
                            Y3.ObjectFormat.EnableSuppress = true;
                            Y4 = (TextObject)this.rptcls.ReportDefinition.Sections[2].ReportObjects["Y4"];
                            Y4.ObjectFormat.EnableSuppress = true;
                            // txtDate only gets a new top and left here; its width stays as the
                            // report defines it.
                            txtDate = (TextObject)this.rptcls.ReportDefinition.Sections[2].ReportObjects["txtDate"];
                            txtDate.Top = (int)Math.Round((cmnService.J_ReturnDoubleValue(Convert.ToString(rstSampleCheque["DATE_TOP"])) + (top * global::ChequePrinting.Classes.CP.T_pMmToPixel)) * 15.0);
                            txtDate.Left = (int)Math.Round((cmnService.J_ReturnDoubleValue(Convert.ToString(rstSampleCheque["DATE_LEFT"])) + (left * global::ChequePrinting.Classes.CP.T_pMmToPixel)) * 15.0);
                            lngWidth = cmnService.J_ReturnInt32Value(Convert.ToString(rstSampleCheque["DATE_WIDTH"]));
                            txtDate.ApplyFont(font);
                            // The sample date text comes from MstChequeDesign's txtPayeeDate
                            // control, not from the design table.
                            txtDate.Text = MstChequeDesign.txtPayeeDate.Text;
                        }
                    }
                    else
                    {
                        // The date is hidden entirely, so both the box set and the single field
                        // are suppressed.
                        D1 = (TextObject)this.rptcls.ReportDefinition.Sections[2].ReportObjects["D1"];
                        D1.ObjectFormat.EnableSuppress = true;
                        D2 = (TextObject)this.rptcls.ReportDefinition.Sections[2].ReportObjects["D2"];
                        D2.ObjectFormat.EnableSuppress = true;
                        M1 = (TextObject)this.rptcls.ReportDefinition.Sections[2].ReportObjects["M1"];
                        M1.ObjectFormat.EnableSuppress = true;
                        M2 = (TextObject)this.rptcls.ReportDefinition.Sections[2].ReportObjects["M2"];
                        M2.ObjectFormat.EnableSuppress = true;
                        Y1 = (TextObject)this.rptcls.ReportDefinition.Sections[2].ReportObjects["Y1"];
                        Y1.ObjectFormat.EnableSuppress = true;
                        Y2 = (TextObject)this.rptcls.ReportDefinition.Sections[2].ReportObjects["Y2"];
                        Y2.ObjectFormat.EnableSuppress = true;
                        Y3 = (TextObject)this.rptcls.ReportDefinition.Sections[2].ReportObjects["Y3"];
                        Y3.ObjectFormat.EnableSuppress = true;
                        Y4 = (TextObject)this.rptcls.ReportDefinition.Sections[2].ReportObjects["Y4"];
                        Y4.ObjectFormat.EnableSuppress = true;
                        txtDate = (TextObject)this.rptcls.ReportDefinition.Sections[2].ReportObjects["txtDate"];
                        txtDate.ObjectFormat.EnableSuppress = true;
                    }
                    // The payee, amount-in-words, amount and not-over fields all follow one
                    // pattern: place and size from their columns, apply the configured font, then
                    // set text from the matching MstChequeDesign control.
                    txtPayeeNameLine1 = (TextObject)this.rptcls.ReportDefinition.Sections[2].ReportObjects["txtPayeeNameLine1"];
                    if (Convert.ToString(rstSampleCheque["PAYEE_LINE1_VISIBILE"]) == "1")
                    {
                        txtPayeeNameLine1.Top = (int)Math.Round((cmnService.J_ReturnDoubleValue(Convert.ToString(rstSampleCheque["PAYEE_LINE1_TOP"])) + (top * global::ChequePrinting.Classes.CP.T_pMmToPixel)) * 15.0);
                        txtPayeeNameLine1.Left = (int)Math.Round((cmnService.J_ReturnDoubleValue(Convert.ToString(rstSampleCheque["PAYEE_LINE1_LEFT"])) + (left * global::ChequePrinting.Classes.CP.T_pMmToPixel)) * 15.0);
                        txtPayeeNameLine1.Width = (int)Math.Round(cmnService.J_ReturnDoubleValue(Convert.ToString(rstSampleCheque["PAYEE_LINE1_WIDTH"])) * 15.0);
                        txtPayeeNameLine1.ApplyFont(font);
                        // The dashes appended after the text number exactly the Width just set, in
                        // twips. For example, PAYEE_LINE1_WIDTH 200 gives a width of 3000 and 3000
                        // dashes.
                        txtPayeeNameLine1.Text = MstChequeDesign.txtPayeeName1stLine.Text + new string('-', txtPayeeNameLine1.Width);
                    }
                    else
                    {
                        txtPayeeNameLine1.ObjectFormat.EnableSuppress = true;
                    }
                    txtPayeeNameLine2 = (TextObject)this.rptcls.ReportDefinition.Sections[2].ReportObjects["txtPayeeNameLine2"];
                    if (Convert.ToString(rstSampleCheque["PAYEE_LINE2_VISIBILE"]) == "1")
                    {
                        txtPayeeNameLine2.Top = (int)Math.Round((cmnService.J_ReturnDoubleValue(Convert.ToString(rstSampleCheque["PAYEE_LINE2_TOP"])) + (top * global::ChequePrinting.Classes.CP.T_pMmToPixel)) * 15.0);
                        txtPayeeNameLine2.Left = (int)Math.Round((cmnService.J_ReturnDoubleValue(Convert.ToString(rstSampleCheque["PAYEE_LINE2_LEFT"])) + (left * global::ChequePrinting.Classes.CP.T_pMmToPixel)) * 15.0);
                        txtPayeeNameLine2.Width = (int)Math.Round(cmnService.J_ReturnDoubleValue(Convert.ToString(rstSampleCheque["PAYEE_LINE2_WIDTH"])) * 15.0);
                        txtPayeeNameLine2.ApplyFont(font);
                        txtPayeeNameLine2.Text = MstChequeDesign.txtPayeeName2ndLine.Text + new string('-', txtPayeeNameLine2.Width);
                    }
                    else
                    {
                        txtPayeeNameLine2.ObjectFormat.EnableSuppress = true;
                    }
                    txtAmountInWordsLine1 = (TextObject)this.rptcls.ReportDefinition.Sections[2].ReportObjects["txtAmountInWordsLine1"];
                    if (Convert.ToString(rstSampleCheque["INWORDS1_VISIBILE"]) == "1")
                    {
                        txtAmountInWordsLine1.Top = (int)Math.Round((cmnService.J_ReturnDoubleValue(Convert.ToString(rstSampleCheque["INWORDS1_TOP"])) + (top * global::ChequePrinting.Classes.CP.T_pMmToPixel)) * 15.0);
                        txtAmountInWordsLine1.Left = (int)Math.Round((cmnService.J_ReturnDoubleValue(Convert.ToString(rstSampleCheque["INWORDS1_LEFT"])) + (left * global::ChequePrinting.Classes.CP.T_pMmToPixel)) * 15.0);
                        txtAmountInWordsLine1.Width = (int)Math.Round(cmnService.J_ReturnDoubleValue(Convert.ToString(rstSampleCheque["INWORDS1_WIDTH"])) * 15.0);
                        txtAmountInWordsLine1.ApplyFont(font);
                        txtAmountInWordsLine1.Text = MstChequeDesign.txtAmountInWords1stLine.Text + new string('-', txtAmountInWordsLine1.Width);
                    }
                    else
                    {
                        txtAmountInWordsLine1.ObjectFormat.EnableSuppress = true;
                    }
                    txtAmountInWordsLine2 = (TextObject)this.rptcls.ReportDefinition.Sections[2].ReportObjects["txtAmountInWordsLine2"];
                    if (Convert.ToString(rstSampleCheque["INWORDS2_VISIBILE"]) == "1")
                    {
                        txtAmountInWordsLine2.Top = (int)Math.Round((cmnService.J_ReturnDoubleValue(Convert.ToString(rstSampleCheque["INWORDS2_TOP"])) + (top * global::ChequePrinting.Classes.CP.T_pMmToPixel)) * 15.0);
                        txtAmountInWordsLine2.Left = (int)Math.Round((cmnService.J_ReturnDoubleValue(Convert.ToString(rstSampleCheque["INWORDS2_LEFT"])) + (left * global::ChequePrinting.Classes.CP.T_pMmToPixel)) * 15.0);
                        txtAmountInWordsLine2.Width = (int)Math.Round(cmnService.J_ReturnDoubleValue(Convert.ToString(rstSampleCheque["INWORDS2_WIDTH"])) * 15.0);
                        txtAmountInWordsLine2.ApplyFont(font);
                        txtAmountInWordsLine2.Text = MstChequeDesign.txtAmountInWords2ndLine.Text + new string('-', txtAmountInWordsLine2.Width);
                    }
                    else
                    {
                        txtAmountInWordsLine2.ObjectFormat.EnableSuppress = true;
                    }
                    // The strike-out object uses the BEARER columns for its position and width. It
                    // keeps the text and font from the report design, since neither is set here.
                    txtStrikeOut = (TextObject)this.rptcls.ReportDefinition.Sections[2].ReportObjects["txtStrikeOut"];
                    if (Convert.ToString(rstSampleCheque["BEARER_VISIBILE"]) == "1")
                    {
                        txtStrikeOut.Top = (int)Math.Round((cmnService.J_ReturnDoubleValue(Convert.ToString(rstSampleCheque["BEARER_TOP"])) + (top * global::ChequePrinting.Classes.CP.T_pMmToPixel)) * 15.0);
                        txtStrikeOut.Left = (int)Math.Round((cmnService.J_ReturnDoubleValue(Convert.ToString(rstSampleCheque["BEARER_LEFT"])) + (left * global::ChequePrinting.Classes.CP.T_pMmToPixel)) * 15.0);
                        txtStrikeOut.Width = (int)Math.Round(cmnService.J_ReturnDoubleValue(Convert.ToString(rstSampleCheque["BEARER_WIDTH"])) * 15.0);
                    }
                    else
                    {
                        txtStrikeOut.ObjectFormat.EnableSuppress = true;
                    }
                    // Like the other text fields, the amount's sample text comes from
                    // MstChequeDesign, followed by a run of dashes sized to the field width.
                    txtChequeAmount = (TextObject)this.rptcls.ReportDefinition.Sections[2].ReportObjects["txtChequeAmount"];
                    if (Convert.ToString(rstSampleCheque["AMOUNT_VISIBILE"]) == "1")
                    {
                        txtChequeAmount.Top = (int)Math.Round((cmnService.J_ReturnDoubleValue(Convert.ToString(rstSampleCheque["AMOUNT_TOP"])) + (top * global::ChequePrinting.Classes.CP.T_pMmToPixel)) * 15.0);
                        txtChequeAmount.Left = (int)Math.Round((cmnService.J_ReturnDoubleValue(Convert.ToString(rstSampleCheque["AMOUNT_LEFT"])) + (left * global::ChequePrinting.Classes.CP.T_pMmToPixel)) * 15.0);
                        txtChequeAmount.Width = (int)Math.Round(cmnService.J_ReturnDoubleValue(Convert.ToString(rstSampleCheque["AMOUNT_WIDTH"])) * 15.0);
                        txtChequeAmount.ApplyFont(font);
                        txtChequeAmount.Text = MstChequeDesign.txtChequeAmount.Text + new string('-', txtChequeAmount.Width);
                    }
                    else
                    {
                        txtChequeAmount.ObjectFormat.EnableSuppress = true;
                    }
                    // The payer name uses the RESPONSIBLE_PERSON columns and, unlike most fields,
                    // gets no ApplyFont call, so it keeps the font from the report design.
                    txtPayerName = (TextObject)this.rptcls.ReportDefinition.Sections[2].ReportObjects["txtPayerName"];
                    if (Convert.ToString(rstSampleCheque["RESPONSIBLE_PERSON_VISIBILE"]) == "1")
                    {
                        txtPayerName.Top = (int)Math.Round((cmnService.J_ReturnDoubleValue(Convert.ToString(rstSampleCheque["RESPONSIBLE_PERSON_TOP"])) + (top * global::ChequePrinting.Classes.CP.T_pMmToPixel)) * 15.0);
                        txtPayerName.Left = (int)Math.Round((cmnService.J_ReturnDoubleValue(Convert.ToString(rstSampleCheque["RESPONSIBLE_PERSON_LEFT"])) + (left * global::ChequePrinting.Classes.CP.T_pMmToPixel)) * 15.0);
                        txtPayerName.Width = (int)Math.Round(cmnService.J_ReturnDoubleValue(Convert.ToString(rstSampleCheque["RESPONSIBLE_PERSON_WIDTH"])) * 15.0);
                        txtPayerName.Text = MstChequeDesign.txtPayerName.Text + new string('-', txtPayerName.Width);
                    }
                    else
                    {
                        txtPayerName.ObjectFormat.EnableSuppress = true;
                    }
                    // The company name also skips ApplyFont and keeps its design-time font, while
                    // its text and dash run follow the same pattern as the other fields.
                    txtCompanyName = (TextObject)this.rptcls.ReportDefinition.Sections[2].ReportObjects["txtCompanyName"];
                    if (Convert.ToString(rstSampleCheque["COMPANY_NAME_VISIBILE"]) == "1")
                    {
                        txtCompanyName.Top = (int)Math.Round((cmnService.J_ReturnDoubleValue(Convert.ToString(rstSampleCheque["COMPANY_NAME_TOP"])) + (top * global::ChequePrinting.Classes.CP.T_pMmToPixel)) * 15.0);
                        txtCompanyName.Left = (int)Math.Round((cmnService.J_ReturnDoubleValue(Convert.ToString(rstSampleCheque["COMPANY_NAME_LEFT"])) + (left * global::ChequePrinting.Classes.CP.T_pMmToPixel)) * 15.0);
                        txtCompanyName.Width = (int)Math.Round(cmnService.J_ReturnDoubleValue(Convert.ToString(rstSampleCheque["COMPANY_NAME_WIDTH"])) * 15.0);
                        txtCompanyName.Text = MstChequeDesign.txtCompanyName.Text + new string('-', txtCompanyName.Width);
                    }
                    else
                    {
                        txtCompanyName.ObjectFormat.EnableSuppress = true;
                    }
                    // The not-over field needs two switches: the global T_pDisplayNotOver must be
                    // "Yes" and the row's NOT_OVER_VISIBLE must be "1". Either one failing
                    // suppresses it.
                    txtNotOver = (TextObject)this.rptcls.ReportDefinition.Sections[2].ReportObjects["txtNotOver"];
                    if (global::ChequePrinting.Classes.CP.T_pDisplayNotOver == "Yes")
                    {
                        if (Convert.ToString(rstSampleCheque["NOT_OVER_VISIBLE"]) == "1")
                        {
                            txtNotOver.Top = (int)Math.Round((cmnService.J_ReturnDoubleValue(Convert.ToString(rstSampleCheque["NOT_OVER_TOP"])) + (top * global::ChequePrinting.Classes.CP.T_pMmToPixel)) * 15.0);
                            txtNotOver.Left = (int)Math.Round((cmnService.J_ReturnDoubleValue(Convert.ToString(rstSampleCheque["NOT_OVER_LEFT"])) + (left * global::ChequePrinting.Classes.CP.T_pMmToPixel)) * 15.0);
                            txtNotOver.Width = (int)Math.Round(cmnService.J_ReturnDoubleValue(Convert.ToString(rstSampleCheque["NOT_OVER_WIDTH"])) * 15.0);
                            txtNotOver.ApplyFont(font);
                            txtNotOver.Text = MstChequeDesign.txtNotOver.Text + new string('-', txtNotOver.Width);
                        }
                        else
                        {
                            txtNotOver.ObjectFormat.EnableSuppress = true;
                        }
                    }
                    else
                    {
                        txtNotOver.ObjectFormat.EnableSuppress = true;
                    }
                    // The account number follows the blnDisplayAccountNumber argument, not a
                    // visibility column. Its text comes from MstChequeDesign.txtAccountNo rather
                    // than the strAccountNumber argument.
                    txtAccountNo = (TextObject)this.rptcls.ReportDefinition.Sections[2].ReportObjects["txtAccountNo"];
                    if (blnDisplayAccountNumber)
                    {
                        txtAccountNo.Top = (int)Math.Round((cmnService.J_ReturnDoubleValue(Convert.ToString(rstSampleCheque["ACCOUNT_NO_TOP"])) + (top * global::ChequePrinting.Classes.CP.T_pMmToPixel)) * 15.0);
                        txtAccountNo.Left = (int)Math.Round((cmnService.J_ReturnDoubleValue(Convert.ToString(rstSampleCheque["ACCOUNT_NO_LEFT"])) + (left * global::ChequePrinting.Classes.CP.T_pMmToPixel)) * 15.0);
                        // The width here is a fixed 7500 twips instead of ACCOUNT_NO_WIDTH, which
                        // means 7500 dashes follow the account text.
                        txtAccountNo.Width = 7500;
                        txtAccountNo.ApplyFont(font);
                        txtAccountNo.Text = MstChequeDesign.txtAccountNo.Text + new string('-', txtAccountNo.Width);
                    }
                    else
                    {
                        txtAccountNo.ObjectFormat.EnableSuppress = true;
                    }
                    // The stamp is a blob field, so the image itself comes from the
                    // RUBBER_STAMP_IMAGE data set by the insert above. This code sets only its
                    // placement and size.
                    RUBBERSTAMPIMAGE = (BlobFieldObject)this.rptcls.ReportDefinition.Sections[2].ReportObjects["RUBBERSTAMPIMAGE"];
                    if (blnDisplayRubberStamp)
                    {
                        // num100 and num101 stay 0 for a temporary design, so the stamp sits
                        // exactly at RUBBER_STAMP_LEFT and RUBBER_STAMP_TOP.
                        int num100 = 0;
                        int num101 = 0;
                        if (!TempDesign)
                        {
                            // Otherwise, the stamp moves right by the full difference between the
                            // configured width and the passed width, and down by half the height
                            // difference, both truncated to whole numbers. Example: configured 50
                            // by 30 against passed 40 by 25 gives num100 = 10 and num101 = (30 -
                            // 25) / 2 = 2.5, truncated to 2.
                            num100 = (int)(global::ChequePrinting.Classes.CP.T_pRubberStampWidth - RubberStampWidth);
                            num101 = (int)((global::ChequePrinting.Classes.CP.T_pRubberStampHeight - RubberStampHeight) / 2.0);
                        }
                        // The stamp offsets are added to the page offset before scaling by
                        // T_pMmToPixel, so they are in the same unit as left and top.
                        RUBBERSTAMPIMAGE.Top = (int)Math.Round((cmnService.J_ReturnDoubleValue(Convert.ToString(rstSampleCheque["RUBBER_STAMP_TOP"])) + ((num101 + top) * global::ChequePrinting.Classes.CP.T_pMmToPixel)) * 15.0);
                        RUBBERSTAMPIMAGE.Left = (int)Math.Round((cmnService.J_ReturnDoubleValue(Convert.ToString(rstSampleCheque["RUBBER_STAMP_LEFT"])) + ((num100 + left) * global::ChequePrinting.Classes.CP.T_pMmToPixel)) * 15.0);
                        // The image size is the passed stamp size scaled by T_pMmToPixel and then
                        // by 15, without any stored width. For example, 40 with a factor of 4
                        // gives 2400 twips.
                        RUBBERSTAMPIMAGE.Width = (int)Math.Round(cmnService.J_ReturnDoubleValue((RubberStampWidth * global::ChequePrinting.Classes.CP.T_pMmToPixel)) * 15.0);
                        RUBBERSTAMPIMAGE.Height = (int)Math.Round(cmnService.J_ReturnDoubleValue((RubberStampHeight * global::ChequePrinting.Classes.CP.T_pMmToPixel)) * 15.0);
                    }
                    else
                    {
                        RUBBERSTAMPIMAGE.ObjectFormat.EnableSuppress = true;
                    }
                }
                // The reader is closed before the table is queried again for the data source.
                rstSampleCheque.Close();
                rstSampleCheque.Dispose();
                // The report's data comes from every column of the same temporary table, which
                // includes the stamp image stored at the start.
                this.strQueryString = "SELECT * FROM " + global::ChequePrinting.Classes.CP.T_ptblTEMP_MST_CHEQUE_DESIGN;
                // T_pMANAGE_OUTPUT selects the output path; any value other than these two strings
                // builds the report but neither prints nor previews it.
                if (global::ChequePrinting.Classes.CP.T_pMANAGE_OUTPUT == "Direct Print")
                {
                    DataSet dataSet = dmlService.J_ExecSqlReturnDataSet(this.strQueryString);
                    // With no rows in the table, nothing is sent to the printer and no message is
                    // shown.
                    if (dataSet.Tables[0].Rows.Count > 0)
                    {
                        this.rptcls.SetDataSource(dataSet.Tables[0]);
                        // The printer is whatever prntDialog currently holds, so that dialog's
                        // settings must already be set before this call.
                        this.rptcls.PrintOptions.PrinterName = this.prntDialog.PrinterSettings.PrinterName;
                        // Prints one copy, not collated; a start and end page of 0 print every
                        // page.
                        this.rptcls.PrintToPrinter(1, false, 0, 0);
                    }
                }
                else if (global::ChequePrinting.Classes.CP.T_pMANAGE_OUTPUT == "Show Preview")
                {
                    // The preview path gets the report by reference along with this form and the
                    // query, so the data source is set inside PrintDirecttoPrinter.
                    this.PrintDirecttoPrinter(ref this.rptcls, this, this.strQueryString);
                }
            }
            catch (Exception exception)
            {
                // Closes the reader only if it was created, which happens only if the query step
                // was reached.
                if (rstSampleCheque != null)
                {
                    rstSampleCheque.Close();
                    rstSampleCheque.Dispose();
                }
                // Resets the cursor so a busy cursor set elsewhere does not stay after a failure.
                this.Cursor = Cursors.Default;
                // Messages that mention CrystalDecisions, in any case, get the configured Crystal
                // message instead of the raw text. All other exceptions show their own message,
                // and none are rethrown to the caller.
                if (exception.Message.ToUpper().Contains("CRYSTALDECISIONS"))
                {
                    cmnService.J_UserMessage(global::ChequePrinting.Classes.CP.T_pCrystalNotFoundMessage);
                }
                else
                {
                    cmnService.J_UserMessage(exception.Message);
                }
            }
        }
    }
}
