/*
 * Helpers for the bulk cheque form's Excel and temporary-table work. Two routines drive Excel
 * through COM interop to open a workbook, rename and format its active sheet, then protect it,
 * save it and quit Excel. One checks through OLE DB that the payee worksheet has the required
 * columns and records whether an optional cheque date column exists. Two others rebuild temporary
 * tables for imported payee rows and validation errors using Jet SQL types. The date flag set by
 * the structure check decides the shape of the payee table, so the check must run before that
 * table is created.
 */
#region "IMPORTS"

using System;
using System.IO;
using System.Drawing;
using System.Data.OleDb;
using System.Windows.Forms;
using ChequePrinting.Classes;

#endregion

namespace ChequePrinting.FormTrn
{
    public partial class TrnExcelBulkPrinting : System.Windows.Forms.Form
    {
        #region "FORM ROUTINES"


        /// <summary>
        /// Turns the workbook's active sheet into a read-me legend: it renames the sheet, puts
        /// sample fills in column B beside bold wrapped explanations in column C, frames the blocks
        /// B3:C6 and B8:C27, locks and protects the sheet, then saves and quits Excel. On any
        /// exception it resets the cursor, shows a message, closes the workbook without saving,
        /// quits Excel and returns false.
        /// </summary>
        private bool WRITE_READ_ME_WORKSHEET(string ExcelFilePath, string SheetName)
        {
            // Declared outside the try so the catch block can still close the workbook and quit
            // Excel when a later step throws.
            Microsoft.Office.Interop.Excel.Application excelApp = null;
            Microsoft.Office.Interop.Excel.Workbook wbk = null;
            try
            {
                // KILL_EXCEL as shown only returns true, so this guard never stops the method.
                if (KILL_EXCEL() == false) return false;

                string strExcelFilePath = ExcelFilePath;

                // Passed for each optional COM argument so Excel applies its own default for it.
                object objMissing = System.Reflection.Missing.Value;
                excelApp = new Microsoft.Office.Interop.Excel.ApplicationClass();
                if(excelApp == null) return false;
                // Turning alerts off keeps Save, Close and Quit from raising dialogs that would
                // block this call.
                excelApp.DisplayAlerts = false;

                Microsoft.Office.Interop.Excel.Workbooks wbks = excelApp.Workbooks;
                wbk = wbks.Open(strExcelFilePath, objMissing, objMissing, objMissing, objMissing, objMissing, objMissing, Microsoft.Office.Interop.Excel.XlPlatform.xlWindows, objMissing, objMissing, objMissing, objMissing, objMissing, objMissing, objMissing);

                Microsoft.Office.Interop.Excel.Sheets shts = wbk.Worksheets;
                Microsoft.Office.Interop.Excel.Worksheet wks = (Microsoft.Office.Interop.Excel.Worksheet)wbk.ActiveSheet;

                // Excel rejects a name already used by another sheet or one that breaks its naming
                // rules, and that exception lands in the catch.
                wks.Name = SheetName;

                wks.get_Range("B4", objMissing).Borders.Value = true;
                // ColumnWidth applies to the whole column, so the last value set wins: column B
                // gets 25 here, then 55 from B10 onward, and column C ends at 55.
                wks.get_Range("B4", objMissing).ColumnWidth = 25;
                wks.get_Range("B4", objMissing).RowHeight = 15;
                // B4 and B5 hold two sample fills, and the note in C4 explains the header colour
                // rule beside them.
                wks.get_Range("B4", objMissing).Interior.Color = ColorTranslator.ToOle(Color.FromArgb(204, 255, 204));

                wks.get_Range("B5", objMissing).Borders.Value = true;
                wks.get_Range("B5", objMissing).ColumnWidth = 25;
                wks.get_Range("B5", objMissing).RowHeight = 15;
                wks.get_Range("B5", objMissing).Interior.Color = ColorTranslator.ToOle(Color.FromArgb(255, 255, 153));

                wks.get_Range("C4", objMissing).Value2 = "Light yellow Color in header, should be Mandatory";
                wks.get_Range("C4", objMissing).VerticalAlignment = Microsoft.Office.Interop.Excel.XlVAlign.xlVAlignTop;
                wks.get_Range("C4", objMissing).Borders.Value = true;
                wks.get_Range("C4", objMissing).ColumnWidth = 55;
                wks.get_Range("C4", objMissing).WrapText = true;
                wks.get_Range("C4", objMissing).Font.Name = "Arial";
                wks.get_Range("C4", objMissing).Font.Bold = true;
                wks.get_Range("C4", objMissing).Font.Size = 10;
                // Frames the whole top block B3:C6, including its empty cells, on top of the
                // borders already set on single cells.
                wks.get_Range("B3", "C6").Borders.Value = true;

                // C8 is the heading of the colour legend, set larger at 12 pt and in blue on gray
                // so it stands apart from the legend rows.
                wks.get_Range("C8", objMissing).Value2 = "ERROR Color in Excel format";
                wks.get_Range("C8", objMissing).VerticalAlignment = Microsoft.Office.Interop.Excel.XlVAlign.xlVAlignTop;
                wks.get_Range("C8", objMissing).Borders.Value = true;
                wks.get_Range("C8", objMissing).ColumnWidth = 55;
                wks.get_Range("C8", objMissing).WrapText = true;
                wks.get_Range("C8", objMissing).Font.Name = "Arial";
                wks.get_Range("C8", objMissing).Font.Bold = true;
                wks.get_Range("C8", objMissing).Font.Size = 12;
                wks.get_Range("C8", objMissing).Interior.Color = ColorTranslator.ToOle(Color.LightGray);
                wks.get_Range("C8", objMissing).Font.Color = ColorTranslator.ToOle(Color.Blue);

                // B10 and C10 head the legend table, and each even row from 12 to 22 then pairs a
                // solid fill in B with its meaning in C.
                wks.get_Range("B10", objMissing).Value2 = "Color";
                wks.get_Range("B10", objMissing).VerticalAlignment = Microsoft.Office.Interop.Excel.XlVAlign.xlVAlignTop;
                wks.get_Range("B10", objMissing).Borders.Value = true;
                wks.get_Range("B10", objMissing).ColumnWidth = 55;
                wks.get_Range("B10", objMissing).WrapText = true;
                wks.get_Range("B10", objMissing).Font.Name = "Arial";
                wks.get_Range("B10", objMissing).Font.Bold = true;
                wks.get_Range("B10", objMissing).Font.Size = 10;
                wks.get_Range("B10", objMissing).Interior.Color = ColorTranslator.ToOle(Color.LightGray);
                wks.get_Range("B10", objMissing).Font.Color = ColorTranslator.ToOle(Color.Black);

                wks.get_Range("C10", objMissing).Value2 = "Message";
                wks.get_Range("C10", objMissing).VerticalAlignment = Microsoft.Office.Interop.Excel.XlVAlign.xlVAlignTop;
                wks.get_Range("C10", objMissing).Borders.Value = true;
                wks.get_Range("C10", objMissing).ColumnWidth = 55;
                wks.get_Range("C10", objMissing).WrapText = true;
                wks.get_Range("C10", objMissing).Font.Name = "Arial";
                wks.get_Range("C10", objMissing).Font.Bold = true;
                wks.get_Range("C10", objMissing).Font.Size = 10;
                wks.get_Range("C10", objMissing).Interior.Color = ColorTranslator.ToOle(Color.LightGray);
                wks.get_Range("C10", objMissing).Font.Color = ColorTranslator.ToOle(Color.Black);

                wks.get_Range("B12", objMissing).Borders.Value = true;
                wks.get_Range("B12", objMissing).ColumnWidth = 55;
                wks.get_Range("B12", objMissing).Interior.Color = ColorTranslator.ToOle(Color.SteelBlue);

                wks.get_Range("C12", objMissing).Value2 = "Duplication (It should be unique)";
                wks.get_Range("C12", objMissing).VerticalAlignment = Microsoft.Office.Interop.Excel.XlVAlign.xlVAlignTop;
                wks.get_Range("C12", objMissing).Borders.Value = true;
                wks.get_Range("C12", objMissing).ColumnWidth = 55;
                wks.get_Range("C12", objMissing).WrapText = true;
                wks.get_Range("C12", objMissing).Font.Name = "Arial";
                wks.get_Range("C12", objMissing).Font.Bold = true;
                wks.get_Range("C12", objMissing).Font.Size = 10;

                wks.get_Range("B14", objMissing).Borders.Value = true;
                wks.get_Range("B14", objMissing).ColumnWidth = 55;
                wks.get_Range("B14", objMissing).Interior.Color = ColorTranslator.ToOle(Color.Tan);

                wks.get_Range("C14", objMissing).Value2 = "Error in data length";
                wks.get_Range("C14", objMissing).VerticalAlignment = Microsoft.Office.Interop.Excel.XlVAlign.xlVAlignTop;
                wks.get_Range("C14", objMissing).Borders.Value = true;
                wks.get_Range("C14", objMissing).ColumnWidth = 55;
                wks.get_Range("C14", objMissing).WrapText = true;
                wks.get_Range("C14", objMissing).Font.Name = "Arial";
                wks.get_Range("C14", objMissing).Font.Bold = true;
                wks.get_Range("C14", objMissing).Font.Size = 10;

                wks.get_Range("B16", objMissing).Borders.Value = true;
                wks.get_Range("B16", objMissing).ColumnWidth = 55;
                wks.get_Range("B16", objMissing).Interior.Color = ColorTranslator.ToOle(Color.SpringGreen);

                wks.get_Range("C16", objMissing).Value2 = "Only numeric data allowed";
                wks.get_Range("C16", objMissing).VerticalAlignment = Microsoft.Office.Interop.Excel.XlVAlign.xlVAlignTop;
                wks.get_Range("C16", objMissing).Borders.Value = true;
                wks.get_Range("C16", objMissing).ColumnWidth = 55;
                wks.get_Range("C16", objMissing).WrapText = true;
                wks.get_Range("C16", objMissing).Font.Name = "Arial";
                wks.get_Range("C16", objMissing).Font.Bold = true;
                wks.get_Range("C16", objMissing).Font.Size = 10;

                wks.get_Range("B18", objMissing).Borders.Value = true;
                wks.get_Range("B18", objMissing).ColumnWidth = 55;
                wks.get_Range("B18", objMissing).Interior.Color = ColorTranslator.ToOle(Color.Chocolate);

                wks.get_Range("C18", objMissing).Value2 = "Invalid Data";
                wks.get_Range("C18", objMissing).VerticalAlignment = Microsoft.Office.Interop.Excel.XlVAlign.xlVAlignTop;
                wks.get_Range("C18", objMissing).Borders.Value = true;
                wks.get_Range("C18", objMissing).ColumnWidth = 55;
                wks.get_Range("C18", objMissing).WrapText = true;
                wks.get_Range("C18", objMissing).Font.Name = "Arial";
                wks.get_Range("C18", objMissing).Font.Bold = true;
                wks.get_Range("C18", objMissing).Font.Size = 10;

                wks.get_Range("B20", objMissing).Borders.Value = true;
                wks.get_Range("B20", objMissing).ColumnWidth = 55;
                wks.get_Range("B20", objMissing).Interior.Color = ColorTranslator.ToOle(Color.Red);

                wks.get_Range("C20", objMissing).Value2 = "Missing Data";
                wks.get_Range("C20", objMissing).VerticalAlignment = Microsoft.Office.Interop.Excel.XlVAlign.xlVAlignTop;
                wks.get_Range("C20", objMissing).Borders.Value = true;
                wks.get_Range("C20", objMissing).ColumnWidth = 55;
                wks.get_Range("C20", objMissing).WrapText = true;
                wks.get_Range("C20", objMissing).Font.Name = "Arial";
                wks.get_Range("C20", objMissing).Font.Bold = true;
                wks.get_Range("C20", objMissing).Font.Size = 10;

                wks.get_Range("B22", objMissing).Borders.Value = true;
                wks.get_Range("B22", objMissing).ColumnWidth = 55;
                wks.get_Range("B22", objMissing).Interior.Color = ColorTranslator.ToOle(Color.Tomato);

                wks.get_Range("C22", objMissing).Value2 = "Invalid Format";
                wks.get_Range("C22", objMissing).VerticalAlignment = Microsoft.Office.Interop.Excel.XlVAlign.xlVAlignTop;
                wks.get_Range("C22", objMissing).Borders.Value = true;
                wks.get_Range("C22", objMissing).ColumnWidth = 55;
                wks.get_Range("C22", objMissing).WrapText = true;
                wks.get_Range("C22", objMissing).Font.Name = "Arial";
                wks.get_Range("C22", objMissing).Font.Bold = true;
                wks.get_Range("C22", objMissing).Font.Size = 10;


                // One border pass over B8:C27 frames the legend, including the blank spacer rows
                // and the empty rows 23 to 27.
                wks.get_Range("B8", "C27").Borders.Value = true;
                // Unlocking and then locking the same range leaves A1:F61 locked, and the lock
                // only takes effect once Protect runs below.
                wks.get_Range("A1", "F61").Locked = false;
                wks.get_Range("A1", "F61").Locked = true;
                // Protects the sheet with a fixed password. With every flag true, cell contents
                // are closed to edits from the UI, while formatting, inserting and deleting rows
                // and columns, sorting, filtering and pivot tables stay allowed.
                wks.Protect("SHEET_PROTECTION_PASSWORD", true, true, true, true, true, true, true, true, true, true, true, true, true, true, true);


                // Saving first leaves no pending changes, so Close with default arguments has
                // nothing to ask about.
                wbk.Save();
                wbk.Close(objMissing, objMissing, objMissing);

                wbk = null;
                wbks = null;
                excelApp.Quit();
                excelApp = null;


                return true;

            }
            catch
            {
                this.Cursor = Cursors.Default;                
                cmnService.J_UserMessage("Writing Read Me worksheet failed");
                // Each cleanup call has its own empty catch, so a failure while closing cannot
                // escape and the method still returns false. The workbook is closed without
                // saving, which discards any partial formatting.
                if (wbk != null) { try { wbk.Close(false, Type.Missing, Type.Missing); } catch { } }
                if (excelApp != null) { try { excelApp.Quit(); } catch { } }
                return false;
            }
        }
      

        /// <summary>
        /// Opens the workbook, renames its active sheet, locks A1:M1 and protects the sheet with
        /// the same password and flags as the read-me sheet, then saves and quits. Here the Excel
        /// objects are declared inside the try, so on failure the catch only resets the cursor,
        /// shows a message and returns false.
        /// </summary>
        private bool PROTECT_WORKSHEET(string ExcelFilePath, string SheetName)
        {
            try
            {

                string strExcelFilePath = ExcelFilePath;

                object objMissing = System.Reflection.Missing.Value;
                Microsoft.Office.Interop.Excel.Application excelApp = new Microsoft.Office.Interop.Excel.ApplicationClass();
                if (excelApp == null) return false;
                excelApp.DisplayAlerts = false;

                Microsoft.Office.Interop.Excel.Workbooks wbks = excelApp.Workbooks;
                Microsoft.Office.Interop.Excel.Workbook wbk = wbks.Open(strExcelFilePath, objMissing, objMissing, objMissing, objMissing, objMissing, objMissing, Microsoft.Office.Interop.Excel.XlPlatform.xlWindows, objMissing, objMissing, objMissing, objMissing, objMissing, objMissing, objMissing);

                Microsoft.Office.Interop.Excel.Sheets shts = wbk.Worksheets;
                Microsoft.Office.Interop.Excel.Worksheet wks = (Microsoft.Office.Interop.Excel.Worksheet)wbk.ActiveSheet;

                wks.Name = SheetName;

                // A1:M1 ends up locked, while other cells keep the Locked state the file already
                // had, and those states decide what the protection below freezes.
                wks.get_Range("A1", "M1").Locked = false;
                wks.get_Range("A1", "M1").Locked = true;
                wks.Protect("SHEET_PROTECTION_PASSWORD", true, true, true, true, true, true, true, true, true, true, true, true, true, true, true);

                wbk.Save();
                wbk.Close(objMissing, objMissing, objMissing);

                wbk = null;
                wbks = null;
                excelApp.Quit();
                excelApp = null;

                return true;

            }
            catch
            {
                this.Cursor = Cursors.Default;
                cmnService.J_UserMessage("Worksheet protection failed");
                return false;
            }
        }

        /// <summary>
        /// Releases the wrapper when obj is a COM object, and the finally block forces a garbage
        /// collection whether or not the release succeeded. A failure is shown in a message box
        /// rather than thrown.
        /// </summary>
        private void ReleaseObject(object obj)
        {
            try
            {
                if (System.Runtime.InteropServices.Marshal.IsComObject(obj)) System.Runtime.InteropServices.Marshal.ReleaseComObject(obj);
                // Assigning null changes only this parameter, so the caller's variable still holds
                // its reference.
                obj = null;
            }
            catch (Exception ex)
            {
                obj = null;
                System.Windows.Forms.MessageBox.Show("Exception Occured while releasing object " + ex.ToString());
            }
            finally
            {

                GC.Collect();
            }

        }

        /// <summary>
        /// The try holds nothing but the return, so callers always get true.
        /// </summary>
        private bool KILL_EXCEL()
        {
            try
            {
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Opens the payee workbook through OLE DB and checks the worksheet named by
        /// strPayeeListWorksheet and its PAYEE NAME and PAYEE AMOUNT columns, returning false at
        /// the first one that is absent. A CHEQUE DATE (DD/MM/YYYY) column is optional and only
        /// sets blnExcelSheetWithDate, which CREATE_TEMP_TABLES reads.
        /// </summary>
        private bool CheckExcelStructure(string ExcelFilePath)
        {
            try
            {
                string connectionString = "";

                // The parameter's extension picks the provider, Jet 4.0 for .xls and ACE 12.0 for
                // .xlsx, while the data source comes from txtExcelPath.Text. HDR=Yes makes the
                // first row the column names, and IMEX=1 reads mixed columns as text. Any other
                // extension leaves the string empty, so Open throws and the catch returns false.
                if (System.IO.Path.GetExtension(ExcelFilePath).ToLower() == ".xls")         
                    connectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + txtExcelPath.Text + ";Extended Properties=\"Excel 8.0;HDR=Yes;IMEX=1\"";
                else if (System.IO.Path.GetExtension(ExcelFilePath).ToLower() == ".xlsx")    
                    connectionString = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + txtExcelPath.Text + ";Extended Properties=\"Excel 12.0 Xml;HDR=Yes;IMEX=1\"";

                OleDbConnection connection = new OleDbConnection(connectionString);
                connection.Open();

                // The first check passes no column name and the next two name the required
                // columns. Each failed check closes and disposes the connection before returning
                // false.
                if (ChequePrinting.T_IsExcelDatabaseObjectExist(strPayeeListWorksheet, null, connection) == false)
                {
                    connection.Close();
                    connection.Dispose();
                    return false;
                }

                if (ChequePrinting.T_IsExcelDatabaseObjectExist(strPayeeListWorksheet, "PAYEE NAME", connection) == false)
                {
                    connection.Close();
                    connection.Dispose();
                    return false;
                }

                if (ChequePrinting.T_IsExcelDatabaseObjectExist(strPayeeListWorksheet, "PAYEE AMOUNT", connection) == false)
                {
                    connection.Close();
                    connection.Dispose();
                    return false;
                }

                // A missing date column does not fail the check, and this method only ever sets
                // the flag to true, never to false.
                if (ChequePrinting.T_IsExcelDatabaseObjectExist(strPayeeListWorksheet, "CHEQUE DATE (DD/MM/YYYY)", connection) == true)
                {
                    blnExcelSheetWithDate = true;
                }

                connection.Close();
                connection.Dispose();
                return true;
            }
            catch (Exception ex)
            {
                // Any exception, including a failed Open, shows its message and returns false.
                cmnService.J_UserMessage(ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Drops and recreates TEMP_EXCEL_PAYEE_LIST so an import starts with an empty table of the
        /// current shape, returning false on any error without a message. Each payee value is
        /// stored as MEMO text next to a TEXT(10) cell reference. The cheque date pair is added
        /// only when blnExcelSheetWithDate is true, so CheckExcelStructure must run first.
        /// </summary>
        private bool CREATE_TEMP_TABLES()
        {
            try
            {
                if (dmlService.J_IsDatabaseObjectExist("TEMP_EXCEL_PAYEE_LIST") == true)
                {
                    strSQL = "DROP TABLE TEMP_EXCEL_PAYEE_LIST";
                    dmlService.J_ExecSql(strSQL);
                }

                // Checked again after the drop so the table is created only once it is gone.
                if (dmlService.J_IsDatabaseObjectExist("TEMP_EXCEL_PAYEE_LIST") == false)
                {
                    strSQL = "CREATE TABLE TEMP_EXCEL_PAYEE_LIST (" +
                             "                  EXCEL_PAYEE_LIST_ID   COUNTER," +
                             "                  PAYEE_NAME            MEMO DEFAULT \"\"," +
                             "                  PAYEE_NAME_CELL       TEXT(10)  DEFAULT \"\",";
                    // The date pair is spliced in between the name and amount columns. Every piece
                    // ends with a comma except the amount cell column, which closes the
                    // parenthesis, so both shapes form valid SQL.
                    if (blnExcelSheetWithDate) strSQL += " CHEQUE_DATE           MEMO DEFAULT \"\"," +
                             "                  CHEQUE_DATE_CELL      TEXT(10)  DEFAULT \"\",";
                    strSQL += "       PAYEE_AMOUNT          MEMO DEFAULT \"\"," +
                             "                  PAYEE_AMOUNT_CELL     TEXT(10)  DEFAULT \"\")"; 

                    dmlService.J_ExecSql(strSQL);
                }


                return true;
            }
            catch
            {
                return false;
            }
        }


        /// <summary>
        /// Recreates TEMP_ERR_VALIDATION with an autonumber key and text columns for error type,
        /// cell, column, sheet, colour, description and form number, sized 25, 10, 50, 25, 25, 255
        /// and 25. Any failure returns false without a message.
        /// </summary>
        private bool CREATE_TEMP_ERR_TABLES()
        {
            try
            {
                if (dmlService.J_IsDatabaseObjectExist("TEMP_ERR_VALIDATION") == true)
                {
                    strSQL = "DROP TABLE TEMP_ERR_VALIDATION";
                    dmlService.J_ExecSql(strSQL);
                }

                if (dmlService.J_IsDatabaseObjectExist("TEMP_ERR_VALIDATION") == false)
                {
                    strSQL = "CREATE TABLE TEMP_ERR_VALIDATION (" +
                             "                  ERR_VALIDATION_ID COUNTER," +
                             "                  ERR_TYPE          TEXT(25) DEFAULT \"\"," +
                             "                  ERR_CELL          TEXT(10) DEFAULT \"\"," +
                             "                  ERR_COLUMN        TEXT(50) DEFAULT \"\"," +
                             "                  ERR_SHEET         TEXT(25) DEFAULT \"\"," +
                             "                  ERR_COLOR         TEXT(25) DEFAULT \"\"," +
                             "                  ERR_DESC          TEXT(255) DEFAULT \"\"," +
                             "                  ERR_FORM_NO       TEXT(25) DEFAULT \"\")";                                                                                      

                    dmlService.J_ExecSql(strSQL);
                }


                // Clears all rows as the last step, so the method ends with an empty table
                // whichever branch ran, and a failure here also returns false.
                strSQL = "DELETE FROM TEMP_ERR_VALIDATION";
                dmlService.J_ExecSql(strSQL);

                return true;

            }
            catch
            {
                return false;
            }

        }

        #endregion

    }
}
