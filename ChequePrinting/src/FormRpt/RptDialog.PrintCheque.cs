/*
 * Lays out a cheque print report from one stored cheque design and then fills it with the chosen
 * cheques. It reads the design row and moves each report object to the design's position plus a
 * page margin worked out from the cheque orientation setting, hiding objects whose visible flag is
 * not "1". Then, inside one transaction, it splits each cheque's payee display name and amount in
 * words into two lines by measured text width. It writes those lines and a comma-formatted amount
 * onto the detail rows and commits. Last, it previews the report with a query that reads the
 * stored lines back, so the update phase must finish before the preview. Any exception rolls back
 * and shows the message.
 */
namespace ChequePrinting.FormRpt {
   public partial class RptDialog : System.Windows.Forms.Form {
       /// <summary>
       /// HeaderID picks the cheque book and ChequeNo is pasted as-is inside SQL IN (...) lists, so
       /// ChequeNo must be a comma-separated list of cheque numbers, e.g. "101,102,105";
       /// ChequeDesignID picks the MST_CHEQUE_DESIGN row that gives the layout.
       /// </summary>
       public void PrintCheque(long     ChequeDesignID,
                               long     HeaderID,
                               string   ChequeNo) {
        try {
            System.Data.IDataReader ird = null;
            double Hieght = 0, Width = 0, MxSpace = 0, MySpace = 0;
            long  lngTemp  = 0, lngTemp1 = 0 ;
            // Returns before any report or font is built when GetSetup reports failure; the CP
            // font, orientation, page-side and scale settings read below are used only after this
            // call.
            if(!ChequePrinting.GetSetup()) return;
            global::ChequePrinting.Reports.Transaction.crPrintCheque Rpt_PrintCheque = new global::ChequePrinting.Reports.Transaction.crPrintCheque();
            rptcls                  = Rpt_PrintCheque;
            // The first font uses the default style; the branches below replace it only when
            // T_pFontStyle is exactly "Bold", "Italic" or "Regular", so any other text, including
            // a different case, keeps this font.
            System.Drawing.FontFamily fontFamily = new System.Drawing.FontFamily(global::ChequePrinting.Classes.CP.T_pFontName);
            System.Drawing.Font       mfont      = new System.Drawing.Font(fontFamily,
                                                   cmnService.J_ReturnInt64Value(global::ChequePrinting.Classes.CP.T_pFontSize));
            if(global::ChequePrinting.Classes.CP.T_pFontStyle=="Bold") 
                 mfont = new System.Drawing.Font(fontFamily,
                                                 cmnService.J_ReturnInt64Value(global::ChequePrinting.Classes.CP.T_pFontSize),
                                               System.Drawing.FontStyle.Bold);
            else if(global::ChequePrinting.Classes.CP.T_pFontStyle=="Italic") 
                 mfont = new System.Drawing.Font(fontFamily,
                                                 cmnService.J_ReturnInt64Value(global::ChequePrinting.Classes.CP.T_pFontSize),
                                               System.Drawing.FontStyle.Italic);
            else if(global::ChequePrinting.Classes.CP.T_pFontStyle=="Regular") 
                 mfont = new System.Drawing.Font(fontFamily,
                                                 cmnService.J_ReturnInt64Value(global::ChequePrinting.Classes.CP.T_pFontSize),
                                               System.Drawing.FontStyle.Regular);
//----------------------------DESIGN REPORT----------------------
            strSQL =       @"SELECT  CHEQUE_DESIGN_IDENTIFIER,
            ACCOUNT_PAYEE_TOP,
            ACCOUNT_PAYEE_LEFT,
            ACCOUNT_PAYEE_WIDTH,
            ACCOUNT_PAYEE_VISIBILE,
            DATE_TOP,
            DATE_LEFT,
            DATE_WIDTH,
            DATE_VISIBILE,
            PAYEE_LINE1_TOP,
            PAYEE_LINE1_LEFT,
            PAYEE_LINE1_WIDTH,
            PAYEE_LINE1_VISIBILE,
            PAYEE_LINE2_TOP,
            PAYEE_LINE2_LEFT,
            PAYEE_LINE2_WIDTH,
            PAYEE_LINE2_VISIBILE,
            BEARER_TOP,
            BEARER_LEFT,
            BEARER_WIDTH,
            BEARER_VISIBILE,
            INWORDS1_TOP,
            INWORDS1_LEFT,
            INWORDS1_WIDTH,
            INWORDS1_VISIBILE,
            INWORDS2_TOP,
            INWORDS2_LEFT,
            INWORDS2_WIDTH,
            INWORDS2_VISIBILE,
            AMOUNT_TOP,
            AMOUNT_LEFT,
            AMOUNT_WIDTH,
            AMOUNT_VISIBILE,
            COMPANY_NAME_TOP,
            COMPANY_NAME_LEFT,
            COMPANY_NAME_WIDTH,
            COMPANY_NAME_VISIBILE,
            DESIGNATION_TOP,
            DESIGNATION_LEFT,
            DESIGNATION_WIDTH,
            DESIGNATION_VISIBILE,
            ACCOUNT_NO_TOP,
            ACCOUNT_NO_LEFT,
            ACCOUNT_NO_WIDTH,
            ACCOUNT_NO_VISIBILE,
            RESPONSIBLE_PERSON_TOP,
            RESPONSIBLE_PERSON_LEFT,
            RESPONSIBLE_PERSON_WIDTH,
            RESPONSIBLE_PERSON_VISIBILE,
            IMAGE_HEIGHT,
            IMAGE_WIDTH
      FROM   MST_CHEQUE_DESIGN
      WHERE  CHEQUE_DESIGN_ID = " + ChequeDesignID;
          // No transaction has started yet, so a null reader can simply return without a rollback.
          ird = dmlService.J_ExecSqlReturnReader(strSQL);
          if(ird==null )      return;
          CrystalDecisions.CrystalReports.Engine.FieldObject  crFieldObject;
          CrystalDecisions.CrystalReports.Engine.TextObject   crTextObject ;
          // Each design row re-places every object, so with several rows the last one wins. With
          // no row nothing is moved or hidden, and the report keeps the layout built into it.
          while(ird.Read()) {
              // The cheque area is taken as 203 wide and 93 high, in the same units as the A4 side
              // settings. The margins below place this area on the page before the design offsets
              // are added.
              Hieght  = 93;
              Width   = 203;
              // Landscape pushes the area to the far end of the long side and centres it on the
              // short side. With sides of 297 and 210 this gives MxSpace = 297 - 203 = 94 and
              // MySpace = (210 - 93) / 2 = 58.5. Portrait centres it across the short side, (210 -
              // 203) / 2 = 3.5, with no top margin. Any other orientation text leaves both margins
              // at 0 and keeps the report's own paper orientation.
              if      (global::ChequePrinting.Classes.CP.T_pChequeOrientation == "Landscape") {
                  MxSpace = global::ChequePrinting.Classes.CP.T_pA4BigSide   - Width;
                  MySpace = (global::ChequePrinting.Classes.CP.T_pA4SmallSide - Hieght)/2;
                  rptcls.PrintOptions.PaperOrientation = CrystalDecisions.Shared.PaperOrientation.Landscape;
              }else if(global::ChequePrinting.Classes.CP.T_pChequeOrientation == "Portrait") {
                  MxSpace = ( global::ChequePrinting.Classes.CP.T_pA4SmallSide- Width)/2;
                  MySpace = 0  ;
                  rptcls.PrintOptions.PaperOrientation = CrystalDecisions.Shared.PaperOrientation.Portrait;
              }
              // Objects are fetched by name from section index 2, so the crPrintCheque layout must
              // keep these names in its third section. A missing name or a wrong object type
              // throws, and the catch below reports it.
              crTextObject= (CrystalDecisions.CrystalReports.Engine.TextObject) 
                              rptcls.ReportDefinition.Sections[2].ReportObjects["txtAccountPayee"];
              // Position = (design value + margin × T_pMmToPixel) × 15, rounded. E.g. a top of 40
              // with MySpace 10 and a factor of 4 gives (40 + 40) × 15 = 1200.
              crTextObject.Top    = (int)(System.Math.Round((cmnService.J_ReturnDoubleValue(System.Convert.ToString(ird["ACCOUNT_PAYEE_TOP"])) + 
                                                             (MySpace * global::ChequePrinting.Classes.CP.T_pMmToPixel)) * 15));
              crTextObject.Left   = (int)(System.Math.Round((cmnService.J_ReturnDoubleValue(System.Convert.ToString(ird["ACCOUNT_PAYEE_LEFT"]))+
                                                             (MxSpace * global::ChequePrinting.Classes.CP.T_pMmToPixel)) * 15));
              // Widths get no margin, only the scale of 15, so a design width of 120 becomes 1800.
              crTextObject.Width  = (int)( System.Math.Round(cmnService.J_ReturnDoubleValue(System.Convert.ToString(ird["ACCOUNT_PAYEE_WIDTH"]))*15));
              crTextObject.ApplyFont(mfont);

              // txtAndCo is given the same account-payee top, left and width as txtAccountPayee,
              // so the two overlap. Neither one checks a visibility flag, so both are always
              // positioned and shown.
              crTextObject= (CrystalDecisions.CrystalReports.Engine.TextObject) 
                              rptcls.ReportDefinition.Sections[2].ReportObjects["txtAndCo"];
              crTextObject.Top    = (int)(System.Math.Round((cmnService.J_ReturnDoubleValue(System.Convert.ToString(ird["ACCOUNT_PAYEE_TOP"])) + 
                                                             (MySpace * global::ChequePrinting.Classes.CP.T_pMmToPixel)) * 15));
              crTextObject.Left   = (int)(System.Math.Round((cmnService.J_ReturnDoubleValue(System.Convert.ToString(ird["ACCOUNT_PAYEE_LEFT"]))+
                                                             (MxSpace * global::ChequePrinting.Classes.CP.T_pMmToPixel)) * 15));
              crTextObject.Width  = (int)( System.Math.Round(cmnService.J_ReturnDoubleValue(System.Convert.ToString(ird["ACCOUNT_PAYEE_WIDTH"]))*15));              
              crTextObject.ApplyFont(mfont);

              crFieldObject = (CrystalDecisions.CrystalReports.Engine.FieldObject) 
                               rptcls.ReportDefinition.Sections[2].ReportObjects["CHEQUEDATE"];
              // The flag is compared as text with "1"; 0, null or any other value suppresses the
              // date field instead of positioning it.
              if (System.Convert.ToString(ird["DATE_VISIBILE"])=="1") {
                  crFieldObject.Top   = (int)(System.Math.Round((cmnService.J_ReturnDoubleValue(System.Convert.ToString(ird["DATE_TOP"])) +
                                                               (MySpace * global::ChequePrinting.Classes.CP.T_pMmToPixel)) * 15));
                  crFieldObject.Left  = (int)(System.Math.Round((cmnService.J_ReturnDoubleValue(System.Convert.ToString(ird["DATE_LEFT"])) +
                                                               (MxSpace * global::ChequePrinting.Classes.CP.T_pMmToPixel)) * 15));
                  crFieldObject.Width = (int)System.Math.Round((cmnService.J_ReturnDoubleValue(System.Convert.ToString(ird["DATE_WIDTH"]))*15));
                  crFieldObject.ApplyFont(mfont);
              }else
                    crFieldObject.ObjectFormat.EnableSuppress = true;

              crFieldObject = (CrystalDecisions.CrystalReports.Engine.FieldObject) 
                               rptcls.ReportDefinition.Sections[2].ReportObjects["PAYEENAME"];
              if (System.Convert.ToString(ird["PAYEE_LINE1_VISIBILE"])=="1") {
                  crFieldObject.Top   = (int)(System.Math.Round((cmnService.J_ReturnDoubleValue(System.Convert.ToString(ird["PAYEE_LINE1_TOP"])) +
                                                             (MySpace * global::ChequePrinting.Classes.CP.T_pMmToPixel)) * 15));
                  crFieldObject.Left  = (int)(System.Math.Round((cmnService.J_ReturnDoubleValue(System.Convert.ToString(ird["PAYEE_LINE1_LEFT"])) +
                                                             (MxSpace * global::ChequePrinting.Classes.CP.T_pMmToPixel)) * 15));
                  crFieldObject.Width = (int)System.Math.Round((cmnService.J_ReturnDoubleValue(System.Convert.ToString(ird["PAYEE_LINE1_WIDTH"]))*15));
                  // lngTemp keeps the unscaled first payee-line width as the wrap limit used
                  // further down. If this line is hidden, lngTemp stays 0 and payee names are
                  // never split.
                  lngTemp=(int)System.Math.Round((cmnService.J_ReturnDoubleValue(System.Convert.ToString(ird["PAYEE_LINE1_WIDTH"]))));
                  crFieldObject.ApplyFont(mfont);
              }else
                    crFieldObject.ObjectFormat.EnableSuppress = true;
              
              crFieldObject = (CrystalDecisions.CrystalReports.Engine.FieldObject) 
                               rptcls.ReportDefinition.Sections[2].ReportObjects["PAYEENAME2"];
              if (System.Convert.ToString(ird["PAYEE_LINE2_VISIBILE"])=="1") {
                  crFieldObject.Top   = (int)(System.Math.Round((cmnService.J_ReturnDoubleValue(System.Convert.ToString(ird["PAYEE_LINE2_TOP"])) +
                                                             (MySpace * global::ChequePrinting.Classes.CP.T_pMmToPixel)) * 15));
                  crFieldObject.Left  = (int)(System.Math.Round((cmnService.J_ReturnDoubleValue(System.Convert.ToString(ird["PAYEE_LINE2_LEFT"])) +
                                                             (MxSpace * global::ChequePrinting.Classes.CP.T_pMmToPixel)) * 15));
                  crFieldObject.Width = (int)System.Math.Round((cmnService.J_ReturnDoubleValue(System.Convert.ToString(ird["PAYEE_LINE2_WIDTH"]))*15));
                  crFieldObject.ApplyFont(mfont);
              }else
                    crFieldObject.ObjectFormat.EnableSuppress = true;

              crFieldObject = (CrystalDecisions.CrystalReports.Engine.FieldObject) 
                               rptcls.ReportDefinition.Sections[2].ReportObjects["INWORDS1"];
              if (System.Convert.ToString(ird["INWORDS1_VISIBILE"])=="1") {
                  crFieldObject.Top   = (int)(System.Math.Round((cmnService.J_ReturnDoubleValue(System.Convert.ToString(ird["INWORDS1_TOP"])) +
                                                             (MySpace * global::ChequePrinting.Classes.CP.T_pMmToPixel)) * 15));
                  crFieldObject.Left  = (int)(System.Math.Round((cmnService.J_ReturnDoubleValue(System.Convert.ToString(ird["INWORDS1_LEFT"])) +
                                                             (MxSpace * global::ChequePrinting.Classes.CP.T_pMmToPixel)) * 15));
                  crFieldObject.Width = (int)(System.Math.Round((cmnService.J_ReturnDoubleValue(System.Convert.ToString(ird["INWORDS1_WIDTH"]))*15)));
                  // lngTemp1 is the matching wrap limit for the amount in words. It stays 0, so no
                  // split happens, when the first in-words line is hidden.
                  lngTemp1=(int)System.Math.Round((cmnService.J_ReturnDoubleValue(System.Convert.ToString(ird["INWORDS1_WIDTH"]))));
                  crFieldObject.ApplyFont(mfont);
              }else
                    crFieldObject.ObjectFormat.EnableSuppress = true;

              crFieldObject = (CrystalDecisions.CrystalReports.Engine.FieldObject) 
                               rptcls.ReportDefinition.Sections[2].ReportObjects["INWORDS2"];
              if (System.Convert.ToString(ird["INWORDS2_VISIBILE"])=="1") {
                  crFieldObject.Top   = (int)(System.Math.Round((cmnService.J_ReturnDoubleValue(System.Convert.ToString(ird["INWORDS2_TOP"])) +
                                                             (MySpace * global::ChequePrinting.Classes.CP.T_pMmToPixel)) * 15));
                  crFieldObject.Left  = (int)(System.Math.Round((cmnService.J_ReturnDoubleValue(System.Convert.ToString(ird["INWORDS2_LEFT"])) +
                                                             (MxSpace * global::ChequePrinting.Classes.CP.T_pMmToPixel)) * 15));
                  crFieldObject.Width = (int)(System.Math.Round((cmnService.J_ReturnDoubleValue(System.Convert.ToString(ird["INWORDS2_WIDTH"]))*15)));
                  crFieldObject.ApplyFont(mfont);
              }else
                    crFieldObject.ObjectFormat.EnableSuppress = true;

              // The strike-out text object is placed and shown by the BEARER_* columns.
              crTextObject= (CrystalDecisions.CrystalReports.Engine.TextObject) 
                               rptcls.ReportDefinition.Sections[2].ReportObjects["txtStrikeOut"];
              if (System.Convert.ToString(ird["BEARER_VISIBILE"])=="1") {
                  crTextObject.Top    = (int)(System.Math.Round((cmnService.J_ReturnDoubleValue(System.Convert.ToString(ird["BEARER_TOP"])) +
                                                             (MySpace * global::ChequePrinting.Classes.CP.T_pMmToPixel)) * 15));
                  crTextObject.Left   = (int)(System.Math.Round((cmnService.J_ReturnDoubleValue(System.Convert.ToString(ird["BEARER_LEFT"])) +
                                                             (MxSpace * global::ChequePrinting.Classes.CP.T_pMmToPixel)) * 15));
                  crTextObject.Width  = (int)(System.Math.Round((cmnService.J_ReturnDoubleValue(System.Convert.ToString(ird["BEARER_WIDTH"]))*15)));
                  crTextObject.ApplyFont(mfont);
              }else
                  crTextObject.ObjectFormat.EnableSuppress = true;

              crFieldObject = (CrystalDecisions.CrystalReports.Engine.FieldObject) 
                               rptcls.ReportDefinition.Sections[2].ReportObjects["CHEQUEAMOUNT"];
              if (System.Convert.ToString(ird["AMOUNT_VISIBILE"])=="1") {
                  crFieldObject.Top   = (int)(System.Math.Round((cmnService.J_ReturnDoubleValue(System.Convert.ToString(ird["AMOUNT_TOP"])) + 
                                                               (MySpace * global::ChequePrinting.Classes.CP.T_pMmToPixel)) * 15));
                  crFieldObject.Left  = (int)(System.Math.Round((cmnService.J_ReturnDoubleValue(System.Convert.ToString(ird["AMOUNT_LEFT"])) + 
                                                               (MxSpace * global::ChequePrinting.Classes.CP.T_pMmToPixel)) * 15));
                  crFieldObject.Width = (int)(System.Math.Round((cmnService.J_ReturnDoubleValue(System.Convert.ToString(ird["AMOUNT_WIDTH"]))*15)));
                  crFieldObject.ApplyFont(mfont);
              }else
                  crFieldObject.ObjectFormat.EnableSuppress = true;

              crFieldObject = (CrystalDecisions.CrystalReports.Engine.FieldObject) 
                              rptcls.ReportDefinition.Sections[2].ReportObjects["RESPONSIBLE_PERSON"];
              if (System.Convert.ToString(ird["RESPONSIBLE_PERSON_VISIBILE"])=="1") {
                  crFieldObject.Top   = (int)(System.Math.Round((cmnService.J_ReturnDoubleValue(System.Convert.ToString(ird["RESPONSIBLE_PERSON_TOP"])) + 
                                                               (MySpace * global::ChequePrinting.Classes.CP.T_pMmToPixel)) * 15));
                  crFieldObject.Left  = (int)(System.Math.Round((cmnService.J_ReturnDoubleValue(System.Convert.ToString(ird["RESPONSIBLE_PERSON_LEFT"])) +
                                                               (MxSpace * global::ChequePrinting.Classes.CP.T_pMmToPixel)) * 15));
                  crFieldObject.Width = (int)(System.Math.Round((cmnService.J_ReturnDoubleValue(System.Convert.ToString(ird["RESPONSIBLE_PERSON_WIDTH"]))*15)));
                  crFieldObject.ApplyFont(mfont);
              }else
                  crFieldObject.ObjectFormat.EnableSuppress = true;

              crFieldObject = (CrystalDecisions.CrystalReports.Engine.FieldObject) 
                              rptcls.ReportDefinition.Sections[2].ReportObjects["COMPANYNAME"];
              if (System.Convert.ToString(ird["COMPANY_NAME_VISIBILE"])=="1") {
                  crFieldObject.Top   = (int)(System.Math.Round((cmnService.J_ReturnDoubleValue(System.Convert.ToString(ird["COMPANY_NAME_TOP"]))+ 
                                                               (MySpace * global::ChequePrinting.Classes.CP.T_pMmToPixel)) * 15));
                  crFieldObject.Left  = (int)(System.Math.Round((cmnService.J_ReturnDoubleValue(System.Convert.ToString(ird["COMPANY_NAME_LEFT"])) + 
                                                               (MxSpace * global::ChequePrinting.Classes.CP.T_pMmToPixel)) * 15));
                  crFieldObject.Width = (int)(System.Math.Round((cmnService.J_ReturnDoubleValue(System.Convert.ToString(ird["COMPANY_NAME_WIDTH"]))*15)));
                  crFieldObject.ApplyFont(mfont);
              }else
                  crFieldObject.ObjectFormat.EnableSuppress = true;

              crFieldObject = (CrystalDecisions.CrystalReports.Engine.FieldObject) 
                              rptcls.ReportDefinition.Sections[2].ReportObjects["DESIGNATION"];
              if (System.Convert.ToString(ird["DESIGNATION_VISIBILE"])=="1") {
                  crFieldObject.Top   = (int)(System.Math.Round((cmnService.J_ReturnDoubleValue(System.Convert.ToString(ird["DESIGNATION_TOP"])) + 
                                                               (MySpace * global::ChequePrinting.Classes.CP.T_pMmToPixel)) * 15));
                  crFieldObject.Left  = (int)(System.Math.Round((cmnService.J_ReturnDoubleValue(System.Convert.ToString(ird["DESIGNATION_LEFT"])) +
                                                               (MxSpace * global::ChequePrinting.Classes.CP.T_pMmToPixel)) * 15));
                  crFieldObject.Width = (int)(System.Math.Round((cmnService.J_ReturnDoubleValue(System.Convert.ToString(ird["DESIGNATION_WIDTH"]))*15)));
                  crFieldObject.ApplyFont(mfont);
              }else
                  crFieldObject.ObjectFormat.EnableSuppress = true;

              
              crFieldObject = (CrystalDecisions.CrystalReports.Engine.FieldObject) 
                              rptcls.ReportDefinition.Sections[2].ReportObjects["ACCOUNTNUMBER"];
              if (System.Convert.ToString(ird["ACCOUNT_NO_VISIBILE"])=="1") {
                  crFieldObject.Top   = (int)(System.Math.Round((cmnService.J_ReturnDoubleValue(System.Convert.ToString(ird["ACCOUNT_NO_TOP"])) +
                                                               (MySpace * global::ChequePrinting.Classes.CP.T_pMmToPixel)) * 15));
                  crFieldObject.Left  = (int)(System.Math.Round((cmnService.J_ReturnDoubleValue(System.Convert.ToString(ird["ACCOUNT_NO_LEFT"]))+
                                                               (MxSpace * global::ChequePrinting.Classes.CP.T_pMmToPixel)) * 15));
                  crFieldObject.Width = (int)(System.Math.Round((cmnService.J_ReturnDoubleValue(System.Convert.ToString(ird["ACCOUNT_NO_WIDTH"]))*15)));
                  crFieldObject.ApplyFont(mfont);
              } else
                  crFieldObject.ObjectFormat.EnableSuppress = true;
          }
          // The design reader is closed before the transaction starts, so the same variable can
          // hold the cheque reader.
          ird.Close();
          ird.Dispose();
//------------------------------------DESIGN REPORT-------------------------------------------
          System.Drawing.Graphics gfx = this.CreateGraphics();
          int     lastRead = 0;
          string[,] recSet ;
          int     i        = 0;
          // The row count, the reads and every detail update share this transaction, and each
          // early exit after it rolls back.
          dmlService.J_BeginTransaction();
          strSQL= @"SELECT COUNT(*) AS ROW_COUNT 
           FROM   TRN_CHEQUE_BOOK_HEADER,
                  TRN_CHEQUE_BOOK_DETAIL,
                  MST_PAYEE
           WHERE  TRN_CHEQUE_BOOK_HEADER.CHEQUE_HEADER_ID  = TRN_CHEQUE_BOOK_DETAIL.CHEQUE_HEADER_ID
           AND    TRN_CHEQUE_BOOK_DETAIL.PAYEE_ID          = MST_PAYEE.PAYEE_ID
           AND    TRN_CHEQUE_BOOK_DETAIL.CHEQUE_HEADER_ID  = " +HeaderID +"  " +
          @"AND    TRN_CHEQUE_BOOK_DETAIL.CHEQUE_NO         IN (" + ChequeNo+ ")";
          // The count uses the same joins and filters as the select below, so it gives the exact
          // number of rows for recSet. A cheque with no matching MST_PAYEE row appears in neither.
          lastRead = System.Convert.ToInt32(dmlService.J_ExecSqlReturnScalar(strSQL));
          // Each row of recSet holds detail id, payee display name, amount in words and amount, in
          // columns 0 to 3.
          recSet   = new string[lastRead,4];
          strSQL   = @"SELECT  TRN_CHEQUE_BOOK_DETAIL.CHEQUE_DETAIL_ID      AS CHEQUE_DETAIL_ID, 
                 MST_PAYEE.PAYEE_NAME                         AS PAYEE_NAME, 
                 MST_PAYEE.PAYEE_DISPLAY_NAME                 AS PAYEE_DISPLAY_NAME, 
                 TRN_CHEQUE_BOOK_DETAIL.CHEQUE_AMOUNT_INWORDS AS CHEQUE_AMOUNT_INWORDS,
                 TRN_CHEQUE_BOOK_DETAIL.CHEQUE_AMOUNT         AS CHEQUE_AMOUNT
          FROM  TRN_CHEQUE_BOOK_HEADER, 
                TRN_CHEQUE_BOOK_DETAIL, 
                MST_PAYEE
          WHERE TRN_CHEQUE_BOOK_HEADER.CHEQUE_HEADER_ID  = TRN_CHEQUE_BOOK_DETAIL.CHEQUE_HEADER_ID
          AND   TRN_CHEQUE_BOOK_DETAIL.PAYEE_ID          = MST_PAYEE.PAYEE_ID
          AND   TRN_CHEQUE_BOOK_DETAIL.CHEQUE_HEADER_ID  = " + HeaderID +"  "
          + @"AND   TRN_CHEQUE_BOOK_DETAIL.CHEQUE_NO         IN (" + ChequeNo + ")"     ;
          ird      = dmlService.J_ExecSqlReturnReader(strSQL);
          // The transaction is already open here, so a failed read rolls it back before returning.
          if(ird==null )        { dmlService.J_Rollback(); return; }
          while(ird.Read()) {
              recSet[i,0]=System.Convert.ToString(ird["CHEQUE_DETAIL_ID"]);
              recSet[i,1]=System.Convert.ToString(ird["PAYEE_DISPLAY_NAME"]);
              recSet[i,2]=System.Convert.ToString(ird["CHEQUE_AMOUNT_INWORDS"]);
              recSet[i,3]=System.Convert.ToString(ird["CHEQUE_AMOUNT"]);
              i++;
          }
          ird.Close();
          ird.Dispose();
          // i was used as the fill index above and is reset so the same variable walks the filled
          // rows.
          i=0;
          string strPayee1;
          string strPayee2;
          string strInword1;
          string strInword2;
          string strTemp;
          // The upper bound is lastRead - 1, so a count of 0 skips the loop and the commit below
          // happens with nothing updated.
          for ( ;i <= recSet.GetUpperBound(0);i++) {
            System.Drawing.SizeF sizF ;
            sizF=gfx.MeasureString(recSet[i,1],mfont);
            if (lngTemp > 0 && sizF.Width>lngTemp) {
                strTemp= recSet[i,1];
                do                       {
                    if (strTemp.LastIndexOf(" ") < 0) break;
                    strTemp=strTemp.Substring(0,strTemp.LastIndexOf(" "));
                  sizF=gfx.MeasureString(strTemp,mfont);
                }while(sizF.Width>lngTemp) ;
            }else
               strTemp= recSet[i,1];
             strPayee1= strTemp;
             strPayee2= recSet[i,1].Substring(strTemp.Length);

            // The amount in words is split the same way, against lngTemp1.
            sizF=gfx.MeasureString(recSet[i,2],mfont);
            strTemp= recSet[i,2];
            if (lngTemp1 > 0 && sizF.Width>lngTemp1) {
                strTemp= recSet[i,2];
                do                       {
                    if (strTemp.LastIndexOf(" ") < 0) break;
                    strTemp=strTemp.Substring(0,strTemp.LastIndexOf(" "));
                  sizF=gfx.MeasureString(strTemp,mfont);
                }while(sizF.Width>lngTemp1) ;
            }else
               strTemp= recSet[i,2];
             strInword1= strTemp;
             strInword2= recSet[i,2].Substring(strTemp.Length);
              // Both line pairs have quotes escaped before they are embedded. The amount is stored
              // already comma-formatted by T_CommaSeparatorAmount, and the detail id from recSet
              // is placed unquoted as a number.
              strSQL = "UPDATE TRN_CHEQUE_BOOK_DETAIL SET "+
                    "PAYEE_LINE_1        ='"  + cmnService.J_ReplaceQuote(strPayee1)    + "',"+
                    "PAYEE_LINE_2        ='"  + cmnService.J_ReplaceQuote(strPayee2)    + "',"+
                    "INWORDS_LINE_1      ='"  + cmnService.J_ReplaceQuote(strInword1)   + "',"+
                    "INWORDS_LINE_2      ='"  + cmnService.J_ReplaceQuote(strInword2)   + "',"+
                    "CHEQUE_AMOUNT_COMMA ='"  + ChequePrinting.T_CommaSeparatorAmount(cmnService.J_ReturnDoubleValue(recSet[i,3])) + 
                                         "' WHERE  CHEQUE_DETAIL_ID = "  + recSet[i,0];
                // One failed update undoes all earlier updates in this run and returns without a
                // preview.
                if(!dmlService.J_ExecSql(strSQL))  { dmlService.J_Rollback(); return; }
          }
          // The commit must come before the preview, because the report query reads
          // PAYEE_LINE_1/2, INWORDS_LINE_1/2 and CHEQUE_AMOUNT_COMMA as written above.
          dmlService.J_Commit();
        // The split lines are returned under the names PAYEE_DISPLAY_NAME1/2 and
        // CHEQUE_AMOUNT_INWORDS1/2, which the report fields use. PRECEDE_AMOUNT is a constant text
        // column from setup, escaped for quotes. Rows come out in cheque-number order.
        strQueryString =
       @"SELECT TRN_CHEQUE_BOOK_DETAIL.CHEQUE_DETAIL_ID  AS CHEQUE_DETAIL_ID,
            TRN_CHEQUE_BOOK_DETAIL.SL_NO                 AS SL_NO,
            TRN_CHEQUE_BOOK_DETAIL.CHEQUE_NO             AS CHEQUE_NO,
            " + cmnService.J_SQLDBFormat("TRN_CHEQUE_BOOK_DETAIL.CHEQUE_DATE", global::ChequePrinting.Classes.J_SQLColFormat.DateFormatDDMMYYYY) + @" AS CHEQUE_DATE,
            TRN_CHEQUE_BOOK_DETAIL.PAYEE_ID              AS PAYEE_ID,
            MST_PAYEE.PAYEE_NAME                         AS PAYEE_NAME,
            MST_PAYEE.AC_PAYEE_DEFAULT_FLAG              AS AC_PAYEE_DEFAULT_FLAG,
            MST_PAYEE.PAYEE_DISPLAY_NAME                 AS PAYEE_DISPLAY_NAME,
            TRN_CHEQUE_BOOK_DETAIL.PAYEE_LINE_1          AS PAYEE_DISPLAY_NAME1,
            TRN_CHEQUE_BOOK_DETAIL.PAYEE_LINE_2          AS PAYEE_DISPLAY_NAME2,
            TRN_CHEQUE_BOOK_DETAIL.INWORDS_LINE_1        AS CHEQUE_AMOUNT_INWORDS1,
            TRN_CHEQUE_BOOK_DETAIL.INWORDS_LINE_2        AS CHEQUE_AMOUNT_INWORDS2,
            TRN_CHEQUE_BOOK_DETAIL.PAYEE_NAME_TEXT_SIZE  AS PAYEE_NAME_TEXT_SIZE,
            TRN_CHEQUE_BOOK_DETAIL.CHEQUE_AMOUNT_INWORDS AS CHEQUE_AMOUNT_INWORDS,
            TRN_CHEQUE_BOOK_DETAIL.INWORDS_TEXT_SIZE     AS INWORDS_TEXT_SIZE,
            TRN_CHEQUE_BOOK_DETAIL.CHEQUE_AMOUNT         AS CHEQUE_AMOUNT,
            MST_ACCOUNT.ACCOUNT_ID                       AS ACCOUNT_ID,
            MST_ACCOUNT.ACCOUNT_NUMBER                   AS ACCOUNT_NUMBER,
            MST_ACCOUNT.SIGNATORY                        AS SIGNATORY,
            MST_COMPANY.COMPANY_NAME                     AS COMPANY_NAME,
            MST_COMPANY.DESIGNATION                      AS DESIGNATION,
            '" + cmnService.J_ReplaceQuote(global::ChequePrinting.Classes.CP.T_pPrecedeAmount) + @"'                AS PRECEDE_AMOUNT,
            TRN_CHEQUE_BOOK_DETAIL.CHEQUE_AMOUNT_COMMA   AS CHEQUE_AMOUNT_COMMA
       FROM  TRN_CHEQUE_BOOK_HEADER,
            TRN_CHEQUE_BOOK_DETAIL,
            MST_PAYEE,
            MST_ACCOUNT,
            MST_COMPANY
       WHERE TRN_CHEQUE_BOOK_HEADER.CHEQUE_HEADER_ID  = TRN_CHEQUE_BOOK_DETAIL.CHEQUE_HEADER_ID
       AND   TRN_CHEQUE_BOOK_DETAIL.PAYEE_ID          = MST_PAYEE.PAYEE_ID
       AND   TRN_CHEQUE_BOOK_HEADER.ACCOUNT_ID        = MST_ACCOUNT.ACCOUNT_ID 
       AND   MST_COMPANY.COMPANY_ID                   = MST_ACCOUNT.COMPANY_ID 
       AND   TRN_CHEQUE_BOOK_DETAIL.CHEQUE_HEADER_ID  = " + HeaderID +
       @"  AND   TRN_CHEQUE_BOOK_DETAIL.CHEQUE_NO         IN (" + ChequeNo +
       @")  ORDER BY TRN_CHEQUE_BOOK_DETAIL.CHEQUE_NO";
          // rptcls is the crPrintCheque instance whose objects were moved above, so the layout and
          // the data are previewed together.
          rptService.J_PreviewReport(ref rptcls, this, strQueryString);
        }catch(System.Exception Ex) {
             // Rolls back so that uncommitted detail updates are not kept, restores the default
             // cursor, and shows only the exception's message text.
             dmlService.J_Rollback();
             this.Cursor  = System.Windows.Forms.Cursors.Default;
             cmnService.J_UserMessage(Ex.Message);
        }
    }
   }
}
