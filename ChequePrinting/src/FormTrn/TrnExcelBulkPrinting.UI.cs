/*
 * Fills record counts and money totals for a bulk cheque print stack, and edits Excel workbooks
 * through COM interop. CalSummaryRecords and CalcTotalQueueValue read their figures from the
 * TRN_EXCEL_STACK_PRINT table. CalcTotalPrintValue works only from the rows in flxgrdDetails. Each
 * of the four Excel helpers first calls KILL_EXCEL, then starts its own Excel instance, creates or
 * opens the file, makes one change, saves, closes and quits, so no Excel state is kept between
 * calls. The worksheet helpers open an existing file, so for a new path CREATE_EXCEL_FILE must run
 * first; on any failure a helper shows a message and returns false.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Excel = Microsoft.Office.Interop.Excel;
namespace ChequePrinting.FormTrn
{
	public partial class TrnExcelBulkPrinting : System.Windows.Forms.Form
	{

        /// <summary>
        /// Counts all rows, printed rows and queued rows, and puts the same three figures into the
        /// Records, View and Print groups of text boxes, using nine separate COUNT queries. The
        /// catch is empty, so if any query throws, the boxes filled before it keep their new
        /// values, the later ones keep their old values, and the commit below is skipped.
        /// </summary>
        private void CalSummaryRecords()
        {
            try
            {
                // All nine counts run between one begin/commit pair on dmlService.
                dmlService.J_BeginTransaction();
                txtTotalRecords.Text = Convert.ToString(dmlService.J_ReturnNoOfRows("SELECT COUNT(*) AS COUNT_ROWS FROM TRN_EXCEL_STACK_PRINT",Classes.J_QueryType.DirectQuery));
                // CHEQUE_FLAG is compared with the integer value of the enum. A row whose flag is
                // neither YES nor NO is counted in the total but in neither of the other two
                // boxes.
                txtAlreadyPrinted.Text = Convert.ToString(dmlService.J_ReturnNoOfRows("SELECT COUNT(*) AS COUNT_ROWS FROM TRN_EXCEL_STACK_PRINT WHERE  CHEQUE_FLAG = " + ((int)(Classes.J_Chkflag.YES)),Classes.J_QueryType.DirectQuery));
                txtInQueue.Text = Convert.ToString(dmlService.J_ReturnNoOfRows("SELECT COUNT(*) AS COUNT_ROWS FROM TRN_EXCEL_STACK_PRINT WHERE  CHEQUE_FLAG = " + ((int)(Classes.J_Chkflag.NO)),Classes.J_QueryType.DirectQuery));

                // Same three queries again, for the View boxes.
                txtTotalRecordsView.Text = Convert.ToString(dmlService.J_ReturnNoOfRows("SELECT COUNT(*) AS COUNT_ROWS FROM TRN_EXCEL_STACK_PRINT",Classes.J_QueryType.DirectQuery));
                txtAlreadyPrintedView.Text = Convert.ToString(dmlService.J_ReturnNoOfRows("SELECT COUNT(*) AS COUNT_ROWS FROM TRN_EXCEL_STACK_PRINT WHERE CHEQUE_FLAG = " + ((int)(Classes.J_Chkflag.YES)),Classes.J_QueryType.DirectQuery));
                txtInQueueRecordsView.Text = Convert.ToString(dmlService.J_ReturnNoOfRows("SELECT COUNT(*) AS COUNT_ROWS FROM TRN_EXCEL_STACK_PRINT WHERE CHEQUE_FLAG = " + ((int)(Classes.J_Chkflag.NO)),Classes.J_QueryType.DirectQuery));



                // Same three queries again, for the Print boxes; only the trailing space in this
                // SQL differs.
                txtChequesforPrintingPrint.Text = Convert.ToString(dmlService.J_ReturnNoOfRows("SELECT COUNT(*) AS COUNT_ROWS FROM TRN_EXCEL_STACK_PRINT ",Classes.J_QueryType.DirectQuery));
                txtAlreadyPrintedPrint.Text = Convert.ToString(dmlService.J_ReturnNoOfRows("SELECT COUNT(*) AS COUNT_ROWS FROM TRN_EXCEL_STACK_PRINT WHERE CHEQUE_FLAG = " + ((int)(Classes.J_Chkflag.YES)),Classes.J_QueryType.DirectQuery));
                txtInQueuePrint.Text = Convert.ToString(dmlService.J_ReturnNoOfRows("SELECT COUNT(*) AS COUNT_ROWS FROM TRN_EXCEL_STACK_PRINT WHERE CHEQUE_FLAG = " + ((int)(Classes.J_Chkflag.NO)),Classes.J_QueryType.DirectQuery));
                // Reached only when all nine queries have succeeded.
                dmlService.J_Commit();
            }
            catch { }
        }

        /// <summary>
        /// Shows the summed CHEQUE_AMOUNT of the whole stack table, but only when the table has
        /// rows and the sum is above zero. For example, amounts 1500 and 2500 give a label of
        /// "Total Value : " followed by 4000 as formatted by T_CommaSeparatorAmount.
        /// </summary>
        private void CalcTotalQueueValue()
        {
            if(dmlService.J_IsRecordExist("TRN_EXCEL_STACK_PRINT"))
            {
                strSQL = "SELECT SUM(CHEQUE_AMOUNT) FROM TRN_EXCEL_STACK_PRINT";
                // The scalar is turned into a string and then a double for the test. The same SQL
                // is run a second time below to produce the displayed value.
                if(Convert.ToDouble(Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL))) > 0)
                {
                    lblBatchTotalValue.Visible = true;
                    lblBatchTotalValue.Text = "Total Value : " + ChequePrinting.T_CommaSeparatorAmount(Convert.ToDouble(dmlService.J_ExecSqlReturnScalar(strSQL)));
                }
                else
                    lblBatchTotalValue.Visible = false;
            }
            else
                lblBatchTotalValue.Visible = false;
        }
        /// <summary>
        /// Totals the grid rows that are ready to print, reading the payee from column 4, the
        /// amount from column 5 and the date from column 6. The loop starts at row 1, so row 0 is
        /// never read. Example: rows (payee, valid date, 100), (payee, valid date, 0) and (payee,
        /// blank date, 50) give a total of 100 and a count of 1.
        /// </summary>
        private void CalcTotalPrintValue()
        {
            double dTotalChequeAmount = 0, dChequeAmount = 0;
            string strPayeeName = "", strDate = "";
            int nNoOfCheque = 0;
            for (int nRow = 1; nRow <= (flxgrdDetails.Rows - 1); nRow++)
            {
                // Both branches of the conditional give the cell's own text, so strPayeeName is
                // just column 4 as it stands.
                strPayeeName = Convert.ToString(flxgrdDetails.get_TextMatrix(nRow,4)=="" ? "" : flxgrdDetails.get_TextMatrix( nRow, 4));
                // An empty cell, or the "/  /" text of an unfilled date mask, counts as no date.
                if (flxgrdDetails.get_TextMatrix(nRow, 6) == "" || flxgrdDetails.get_TextMatrix( nRow, 6).Trim() == "/  /")
                    strDate = "";
                else
                {
                    // A valid date is converted to MMddyyyy and wrapped in J_DateOperator on both
                    // sides. After this point only whether strDate is empty is used.
                    if (!dtService.J_IsDateValid(flxgrdDetails.get_TextMatrix(nRow, 6)))
                        strDate = "";
                    else
                        strDate = cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy(flxgrdDetails.get_TextMatrix(nRow, 6)) + cmnService.J_DateOperator();
                }

                dChequeAmount = Convert.ToDouble(flxgrdDetails.get_TextMatrix(nRow, 5) == "" ? "0" : flxgrdDetails.get_TextMatrix( nRow, 5));
                // A row with a payee and a date adds its amount to the total even when that amount
                // is zero or negative. For example, -20 lowers the total.
                if (strPayeeName != "" && strDate != "")
                    dTotalChequeAmount = dTotalChequeAmount + dChequeAmount;
                // Only rows that also have an amount above zero are counted as cheques. A row of
                // -20 changes the total but not the count.
                if (strPayeeName != "" && strDate != "" && dChequeAmount>0)
                    nNoOfCheque++;
            }
            // If no row has an amount above zero, the label is hidden, even when the total is not
            // zero.
            if (nNoOfCheque > 0)
            {
                lblPrintTotalValue.Visible = true;
                lblPrintTotalValue.Text = "No. of Cheque(s) : " + nNoOfCheque.ToString()+"     Total Value : "+ ChequePrinting.T_CommaSeparatorAmount(dTotalChequeAmount);
            }
            else
                lblPrintTotalValue.Visible = false;
        }

        /// <summary>
        /// Create an Excel File
        /// </summary>
        /// <param name="ExcelFilePath">Complete Excel File Path and Name </param>
        /// <example><b>CREATE_EXCEL_FILE("C:\\Data\\PDC.XLS")</b></example>
        /// <returns>true : Excel File Create Successfully<newpara/>false : Excel File Creation Failed</returns>
        /// <remarks>none</remarks>
        private bool CREATE_EXCEL_FILE(string ExcelFilePath)
        {
            Excel.Application objApp;
            Excel._Workbook objBook;
            object oMissing = System.Reflection.Missing.Value;
            try
            {
                // KILL_EXCEL must report success before a new Excel instance is started. On false
                // this returns without showing its own message.
                if (KILL_EXCEL() == false)
                    return false;
                objApp = new Excel.ApplicationClass();
                // Adds a new blank workbook, which is then saved under the requested path.
                objBook = objApp.Workbooks.Add(oMissing);
                // The extension, upper-cased, picks the format: .XLS saves as xlWorkbookNormal and
                // .XLSX as xlWorkbookDefault. Any other extension skips SaveAs and goes straight
                // to Close.
                if (System.IO.Path.GetExtension(ExcelFilePath).ToUpper() == ".XLS")
                    objBook.SaveAs(ExcelFilePath, Excel.XlFileFormat.xlWorkbookNormal, oMissing, oMissing, oMissing, oMissing, Excel.XlSaveAsAccessMode.xlExclusive, oMissing, oMissing, oMissing, oMissing, oMissing);
                else if (System.IO.Path.GetExtension(ExcelFilePath).ToUpper() == ".XLSX")
                    objBook.SaveAs(ExcelFilePath, Excel.XlFileFormat.xlWorkbookDefault, oMissing, oMissing, oMissing, oMissing, Excel.XlSaveAsAccessMode.xlExclusive, oMissing, oMissing, oMissing, oMissing, oMissing);
                // true is passed as SaveChanges when closing the workbook.
                objBook.Close(true, oMissing, oMissing);
                objApp.Quit();
                // The workbook is released before the application that owns it.
                ReleaseObject(objBook);
                ReleaseObject(objApp);
                return true;
            }
            catch
            {
                // Any exception, including one from KILL_EXCEL, ends here. The cursor is reset to
                // the default and false is returned.
                this.Cursor = Cursors.Default;
                cmnService.J_UserMessage("The creation of Excel file has failed");
                return false;
            }
        }

        /// <summary>
        /// Create a New Worksheet in the existing Excel File
        /// </summary>
        /// <param name="ExcelFilePath">Complete Excel File Path and Name </param>
        /// <param name="WorksheetName">New Worksheet Name</param>
        /// <example><b>CREATE_NEW_WORKSHEET("C:\\Data\\PDC.XLS","Sheet100")</b></example>
        /// <returns><b>true</b> : Worksheet Create Successfully <newpara></newpara> <b>false</b> : Worksheet Creation Failed</returns>
        /// <remarks>none</remarks>
        private bool CREATE_NEW_WORKSHEET(string ExcelFilePath, string WorksheetName)
        {
            Excel.Application objApp;
            Excel.Workbooks objApps;
            Excel.Sheets objSheets;
            Excel.Worksheet objWorksheet;

            Excel._Workbook objBook;

            try
            {
                if (KILL_EXCEL() == false)
                    return false;
                string filename;
                object oMissing = System.Type.Missing;
                filename = "" + ExcelFilePath;
                objApp = new Excel.ApplicationClass();
                // With alerts off, Excel shows no prompts during the open and save that follow.
                objApp.DisplayAlerts = false;
                if (objApp == null)
                    return false;
                objApps = objApp.Workbooks;

                // Opens an existing file. A missing path throws, and the catch handles it.
                objBook = objApps.Open(filename, oMissing, oMissing, oMissing, oMissing, oMissing, oMissing, Excel.XlPlatform.xlWindows, oMissing, oMissing, oMissing, oMissing, oMissing, oMissing, oMissing);
                objSheets = objBook.Worksheets;

                // When all arguments to Sheets.Add are missing, Excel inserts the new sheet before
                // the active one.
                objWorksheet = objSheets.Add(oMissing, oMissing, oMissing, oMissing) as Excel.Worksheet;
                // If the name is already used in the workbook, Excel throws. The catch then shows
                // Excel's own message followed by the generic one.
                objWorksheet.Name = WorksheetName;

                objBook.Save();
                objBook.Close(oMissing, oMissing, oMissing);

                // These references are only set to null; ReleaseObject is not called on them here.
                objWorksheet = null;
                objSheets = null;
                objBook = null;
                objApps = null;
                objApp.Quit();
                objApp = null;
                return true;
            }
            catch (Exception Ex)
            {
                cmnService.J_UserMessage(Ex.Message);
                this.Cursor = Cursors.Default;
                cmnService.J_UserMessage("Creation of new worksheet failed");
                return false;
            }
        }

        /// <summary>
        /// Delete the existing Worksheet from the Excel File
        /// </summary>
        /// <param name="ExcelFilePath">Complete Excel File Path and Name </param>
        /// <param name="ExcelSheet">Worksheet name to be deleted from the Excel File</param>
        /// <example><b>DELETE_WORKSHEET("C:\\Data\\PDC.XLS","Sheet100")</b></example>
        /// <returns><b>true</b> : Worksheet Delet Successfully <newpara></newpara> <b>false</b> : Worksheet Deletion Failed</returns>
        /// <remarks>none</remarks>
        private bool DELETE_WORKSHEET(string ExcelFilePath, string ExcelSheet)
        {
            Excel.Application objApp;
            Excel.Workbooks objApps;
            Excel.Sheets objSheets;

            Excel._Workbook objBook;
            try
            {
                if (KILL_EXCEL() == false)
                    return false;
                string filename;
                object oMissing = System.Type.Missing;
                filename = "" + ExcelFilePath;

                objApp = new Excel.ApplicationClass();
                if (objApp == null)
                    return false;
                // With alerts off, Excel does not ask for confirmation when Sheet.Delete runs.
                objApp.DisplayAlerts = false;
                objApps = objApp.Workbooks;

                objBook = objApps.Open(filename, oMissing, oMissing, oMissing, oMissing, oMissing, oMissing, Excel.XlPlatform.xlWindows, oMissing, oMissing, oMissing, oMissing, oMissing, oMissing, oMissing);
                objSheets = objBook.Worksheets;

                // Only the first sheet whose trimmed name equals ExcelSheet exactly is deleted,
                // and the comparison is case-sensitive. If no sheet matches, the workbook is still
                // saved and true is returned.
                foreach (Excel.Worksheet Sheet in objBook.Sheets)
                {
                    if (Sheet.Name.ToString().Trim() == ExcelSheet)
                    {
                        Sheet.Delete();
                        break;
                    }
                }
                objBook.Save();
                objBook.Close(oMissing, oMissing, oMissing);
                objBook = null;
                objApps = null;

                objApp.Quit();
                objApp = null;
                return true;
            }
            catch
            {
                this.Cursor = Cursors.Default;
                cmnService.J_UserMessage("Worksheet deletion failed");
                return false;
            }
        }

        /// <summary>
        /// Write Value in a Cell of Existing Worksheet
        /// </summary>
        /// <param name="ExcelFilePath">Complete Excel File Path and Name </param>
        /// <param name="SheetName">Worksheet Name</param>
        /// <param name="Cell">Excel Cell e.g. "A1"</param>
        /// <param name="CellValue">Value or data to be written in the Cell</param>
        /// <param name="Mandatory">Boolean value (<b>true</b> or <b>false</b>)</param> 
        /// <example><b>WRITE_WORKSHEET("C:\\Data\\PDC.XLS","Sheet1","A1",Bnak,true)</b></example>
        /// <returns><b>true</b> : Arguments Write Successfully <newpara></newpara> <b>false</b> : Arguments Receipt Failed</returns>
        /// <remarks>
        /// <note type="warning">
        /// Mandatory argument only supports <b>true</b> and <b>false</b> values<newpara></newpara> 
        /// <b>true</b> for <b>Pale Green</b> background <newpara></newpara> 
        /// <b>false</b> for <b>Pale Yellow</b> background
        /// </note>
        /// </remarks>
        private bool WRITE_WORKSHEET(string ExcelFilePath, string SheetName, string Cell, string CellValue, bool Mandatory)
        {
            Excel.Application objApp;
            Excel.Workbooks objApps;
            Excel.Sheets objSheets;
            Excel.Worksheet objWorksheet;

            Excel._Workbook objBook;

            try
            {
                if (KILL_EXCEL() == false)
                    return false;
                string filename;
                object oMissing = System.Type.Missing;
                filename = "" + ExcelFilePath;
                objApp = new Excel.ApplicationClass();
                if (objApp == null)
                    return false;
                objApp.DisplayAlerts = false;
                objApps = objApp.Workbooks;

                objBook = objApps.Open(filename, oMissing, oMissing, oMissing, oMissing, oMissing, oMissing, Excel.XlPlatform.xlWindows, oMissing, oMissing, oMissing, oMissing, oMissing, oMissing, oMissing);
                objSheets = objBook.Worksheets;
                // The value is written to whichever sheet is active when the file opens, and that
                // sheet is renamed to SheetName. SheetName therefore names the active sheet rather
                // than choosing a different one.
                objWorksheet = (Excel.Worksheet)objBook.ActiveSheet;
                objWorksheet.Name = SheetName;
                // The text goes into Value2 as a string.
                objWorksheet.get_Range(Cell, oMissing).Value2 = CellValue;

                objWorksheet.get_Range(Cell, oMissing).VerticalAlignment = Excel.XlVAlign.xlVAlignTop;
                objWorksheet.get_Range(Cell, oMissing).Borders.Value = true;
                // RowHeight and ColumnWidth apply to the whole row and column of the cell, so they
                // also change any neighbouring cells in them.
                objWorksheet.get_Range(Cell, oMissing).RowHeight = 48.75;
                objWorksheet.get_Range(Cell, oMissing).ColumnWidth = 40;
                objWorksheet.get_Range(Cell, oMissing).WrapText = true;
                objWorksheet.get_Range(Cell, oMissing).Font.Name = "Arial";
                objWorksheet.get_Range(Cell, oMissing).Font.Bold = true;
                objWorksheet.get_Range(Cell, oMissing).Font.Size = 9;
                // true fills the cell with RGB 204,255,204 (pale green) and false with 255,255,153
                // (pale yellow). ToOle converts the color to the OLE form that Excel's
                // Interior.Color expects.
                if (Mandatory)
                    objWorksheet.get_Range(Cell, oMissing).Interior.Color = System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.FromArgb(204, 255, 204));
                else if (Mandatory == false)
                    objWorksheet.get_Range(Cell, oMissing).Interior.Color = System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.FromArgb(255, 255, 153));
                //paleyellow
                objBook.Save();
                // Every call opens, saves and closes the whole file and restarts Excel, so writing
                // n cells takes n Excel sessions.
                objBook.Close(oMissing, oMissing, oMissing);

                objWorksheet = null;
                objSheets = null;
                objBook = null;
                objApps = null;
                objApp.Quit();
                objApp = null;

                // True means the value and the formatting were saved. Any failure along the way is
                // reported through the catch instead.
                return true;
            }
            catch
            {
                this.Cursor = Cursors.Default;
                cmnService.J_UserMessage("Worksheet writing failed");
                return false;
            }
        }
    }
}
