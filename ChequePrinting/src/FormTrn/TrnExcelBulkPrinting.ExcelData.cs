/*
 * Loads a payee list from one Excel worksheet into the TEMP_EXCEL_PAYEE_LIST table and checks it
 * for blank, overlong, non-numeric, negative and invalid-date values. Each bad cell goes into
 * TEMP_ERR_VALIDATION with an error type and a color name. That table is then written back into
 * the same workbook through Excel interop: a summary goes on a separate sheet and the bad cells
 * are colored. The steps are tied by data. VALIDATE_DATA reads what GET_DATA_FROM_EXCEL_ACCESS
 * inserted, and the worksheet writers read what VALIDATE_DATA recorded. The methods share the form
 * fields strSQL, strPayeeListWorksheet and blnExcelSheetWithDate, and each Excel step opens and
 * quits its own Excel instance after KILL_EXCEL succeeds.
 */
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using System.Data.OleDb;
using ChequePrinting.Classes;
using System.Drawing;
using System.Runtime.InteropServices;
using Excel = Microsoft.Office.Interop.Excel;

namespace ChequePrinting.FormTrn
{
    public partial class TrnExcelBulkPrinting : Form
    {
        /// <summary>
        /// Copies the payee worksheet into TEMP_EXCEL_PAYEE_LIST in three passes. First it reads
        /// the sheet through OLE DB into a DataSet and writes it out as a '^'-delimited text file.
        /// Then it counts that file's lines. Finally it reads the file again and inserts one row
        /// per line, together with the sheet address of each value. It returns false on any
        /// exception and leaves the message in strErrorMessage.
        /// </summary>
        private bool GET_DATA_FROM_EXCEL_ACCESS()
        {
            try
            {
                // Counts the data rows read. The header row is not included because HDR=Yes. The
                // value becomes the first field of each text line, and the parser below skips that
                // field.
                int intRowNo = 0;
                string strPayeeName = "";
                string strChequeDate = "";
                string strAmount = "";

                // The temporary folder sits under the application's startup folder and is created
                // on demand, so the intermediate text file always has somewhere to go.
                string strTempFolder = Path.Combine(Application.StartupPath, CP.T_pTMP_FOLDER);
                if (!Directory.Exists(strTempFolder))
                    Directory.CreateDirectory(strTempFolder);
                string strTextFile = Path.Combine(strTempFolder, "PayeeList.txt");

                // The OLE DB read only goes ahead if the KILL_EXCEL step reports success.
                if (!KILL_EXCEL())
                    return false;

                string strConnection = "";
                // The extension is compared in lower case, so ".XLSX" also matches. Any extension
                // other than .xls or .xlsx leaves the connection string empty, Open then throws,
                // and the catch returns false.
                string strExtension = Path.GetExtension(txtExcelPath.Text.Trim().ToLower());
                if (strExtension == ".xls")
                    strConnection = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + txtExcelPath.Text + ";Extended Properties=\"Excel 8.0;HDR=Yes;IMEX=1\"";
                else if (strExtension == ".xlsx")
                    strConnection = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + txtExcelPath.Text + ";Extended Properties=\"Excel 12.0 Xml;HDR=Yes;IMEX=1\"";

                OleDbConnection oleConnection = new OleDbConnection(strConnection);
                oleConnection.Open();
                DataSet dsPayeeList = new DataSet();
                // An OLE DB worksheet reference is the sheet name plus '$' inside brackets. The
                // whole used range of the sheet is read.
                OleDbDataAdapter daPayeeList = new OleDbDataAdapter("SELECT * FROM [" + strPayeeListWorksheet + "$]", oleConnection);
                daPayeeList.Fill(dsPayeeList);

                StreamWriter swPayeeList = cmnService.J_ReturnStreamWriter(strTextFile);
                // Columns are taken by position, not by header text: 0 is the payee name, 1 is the
                // amount and 2 is the cheque date when blnExcelSheetWithDate is set.
                foreach (DataRow drPayee in dsPayeeList.Tables[0].Rows)
                {
                    object[] arrValues = drPayee.ItemArray;
                    intRowNo++;
                    if (blnExcelSheetWithDate)
                    {
                        // Only the exact string "Yes" turns on upper-casing, and then the amount
                        // and date are upper-cased as well as the name.
                        if (CP.T_pPAYEE_NAME_ALL_CAPS == "Yes")
                        {
                            strPayeeName = Convert.ToString(arrValues[0]).ToUpper();
                            strAmount = Convert.ToString(arrValues[1]).ToUpper();
                            strChequeDate = Convert.ToString(arrValues[2]).ToUpper();
                        }
                        else
                        {
                            strPayeeName = Convert.ToString(arrValues[0]);
                            strAmount = Convert.ToString(arrValues[1]);
                            strChequeDate = Convert.ToString(arrValues[2]);
                        }

                        // The first row with every field empty ends the read, so any rows below it
                        // are ignored. A row that is only partly blank is still written, so
                        // validation can flag its empty cells.
                        if (strPayeeName == "" && strChequeDate == "" && strAmount == "")
                            break;

                        // Each line holds the row number, the name, the amount and, optionally,
                        // the date, in that order. The parser below treats '^' as the end of each
                        // field.
                        cmnService.J_WriteLine(ref swPayeeList, this.ChequePrinting.T_WriteField(intRowNo.ToString())
                                                              + this.ChequePrinting.T_WriteField(strPayeeName)
                                                              + this.ChequePrinting.T_WriteField(strAmount)
                                                              + this.ChequePrinting.T_WriteField(strChequeDate));
                    }
                    else
                    {
                        if (CP.T_pPAYEE_NAME_ALL_CAPS == "Yes")
                        {
                            strPayeeName = Convert.ToString(arrValues[0]).ToUpper();
                            strAmount = Convert.ToString(arrValues[1]).ToUpper();
                        }
                        else
                        {
                            strPayeeName = Convert.ToString(arrValues[0]);
                            strAmount = Convert.ToString(arrValues[1]);
                        }

                        if (strPayeeName == "" && strAmount == "")
                            break;

                        cmnService.J_WriteLine(ref swPayeeList, this.ChequePrinting.T_WriteField(intRowNo.ToString())
                                                              + this.ChequePrinting.T_WriteField(strPayeeName)
                                                              + this.ChequePrinting.T_WriteField(strAmount));
                    }
                }
                dsPayeeList.Dispose();
                daPayeeList.Dispose();
                swPayeeList.Flush();
                swPayeeList.Close();

                // The file is read twice: once to count lines so the array can be sized, and again
                // to parse them.
                int intLineCount = 0;
                TextReader trCounter = new StreamReader(strTextFile);
                while (trCounter.ReadLine() != null)
                {
                    intLineCount++;
                }
                trCounter.Close();
                trCounter.Dispose();

                string[] arrLines = new string[intLineCount];
                TextReader trPayeeList = new StreamReader(strTextFile);
                // Sheet row 1 holds the headers, so the first data line maps to row 2 and each
                // later line to the next row down.
                long lngRow = 2;
                for (int intLine = 0; intLine < intLineCount; intLine++)
                {
                    // 65 is the character code of 'A', so the name cell is in column A, the amount
                    // in B and the date in C. For example, the third text line gives A4, B4 and
                    // C4.
                    long lngColumn = 65;
                    arrLines[intLine] = trPayeeList.ReadLine();
                    string strLine = arrLines[intLine];

                    // Skips the row-number field up to the first '^', then takes the text up to
                    // the next '^' as the name.
                    int intPosition = strLine.IndexOf("^");
                    string strRest = strLine.Substring(intPosition + 1);
                    strPayeeName = strRest.Substring(0, strRest.IndexOf("^"));
                    // Names longer than 255 characters are cut to their first 255 characters
                    // before being stored.
                    if (strPayeeName.Length > 255)
                        strPayeeName = strPayeeName.Substring(0, 255);

                    // Moves the search past the name's terminator so the next field read is the
                    // amount.
                    intPosition = strLine.IndexOf("^", intPosition + 1);
                    strRest = strLine.Substring(intPosition + 1);
                    strAmount = strRest.Substring(0, strRest.IndexOf("^"));

                    if (blnExcelSheetWithDate)
                    {
                        intPosition = strLine.IndexOf("^", intPosition + 1);
                        strRest = strLine.Substring(intPosition + 1);
                        strChequeDate = strRest.Substring(0, strRest.IndexOf("^"));
                    }

                    // The date columns are added to the column list only when the sheet has dates,
                    // and the VALUES list below follows the same condition, so the two lists
                    // always match.
                    strSQL = "INSERT INTO TEMP_EXCEL_PAYEE_LIST(PAYEE_NAME, "
                           + "                                  PAYEE_NAME_CELL, "
                           + "                                  PAYEE_AMOUNT, "
                           + "                                  PAYEE_AMOUNT_CELL";
                    if (blnExcelSheetWithDate)
                        strSQL += "                             , CHEQUE_DATE, "
                                + "                               CHEQUE_DATE_CELL";

                    string strNameCell = Convert.ToChar(lngColumn) + Convert.ToString(lngRow);
                    lngColumn++;
                    string strAmountCell = Convert.ToChar(lngColumn) + Convert.ToString(lngRow);

                    // J_ReplaceQuote is applied only to values read from the sheet. The cell
                    // addresses are built here from a letter and a number.
                    strSQL += ") VALUES ('" + cmnService.J_ReplaceQuote(strPayeeName) + "', "
                            + "          '" + strNameCell + "', "
                            + "          '" + cmnService.J_ReplaceQuote(strAmount) + "', "
                            + "          '" + strAmountCell + "'";

                    if (blnExcelSheetWithDate)
                    {
                        lngColumn++;
                        string strDateCell = Convert.ToChar(lngColumn) + Convert.ToString(lngRow);
                        strSQL += "    , '" + cmnService.J_ReplaceQuote(strChequeDate) + "', "
                                + "      '" + strDateCell + "'";
                    }
                    strSQL += ")";

                    // A failed insert ends the load with false.
                    if (!dmlService.J_ExecSql(strSQL))
                        return false;

                    lngRow++;
                }
                trPayeeList.Close();
                trPayeeList.Dispose();

                // The intermediate text file is removed once every line has been inserted.
                if (File.Exists(strTextFile))
                    File.Delete(strTextFile);

                dsPayeeList.Dispose();
                daPayeeList.Dispose();
                oleConnection.Close();
                oleConnection.Dispose();
                return true;
            }
            catch (Exception ex)
            {
                // The message is stored for the caller rather than shown here, unlike
                // VALIDATE_DATA, which shows its own message.
                strErrorMessage = ex.Message;
                return false;
            }
        }

        /// <summary>
        /// Runs a fixed sequence of checks against TEMP_EXCEL_PAYEE_LIST, after
        /// CREATE_TEMP_ERR_TABLES succeeds. Each failing cell is inserted into TEMP_ERR_VALIDATION
        /// with a type, its column name, the sheet name and a color name. It returns false if any
        /// statement fails, and shows the message itself on an exception.
        /// </summary>
        private bool VALIDATE_DATA()
        {
            string strSheetName = "";
            try
            {
                if (!CREATE_TEMP_ERR_TABLES())
                    return false;

                // The sheet name is embedded in the SQL literals and stored as ERR_SHEET.
                // COLOR_ERROR_CELLS later uses ERR_SHEET to find the worksheet by name.
                strSheetName = cmnService.J_ReplaceQuote(strPayeeListWorksheet);

                // Payee name blank
                strSQL = "SELECT COUNT(*) "
                       + "FROM   TEMP_EXCEL_PAYEE_LIST "
                       + "WHERE  PAYEE_NAME = '' "
                       + "AND    PAYEE_NAME_CELL NOT IN (SELECT ERR_CELL FROM TEMP_ERR_VALIDATION "
                       + "                               WHERE ERR_SHEET = '" + strSheetName + "')";
                // The count only decides whether the matching INSERT runs; a count of zero skips
                // it.
                long lngCount = cmnService.J_ReturnInt32Value(Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL)));
                if (lngCount > 0)
                {
                    // Every check excludes cells already listed for this sheet, so the first check
                    // that catches a cell sets its type and color. This makes the order of the
                    // checks matter.
                    strSQL = " INSERT INTO TEMP_ERR_VALIDATION(ERR_TYPE, ERR_CELL, ERR_COLUMN, ERR_SHEET, ERR_COLOR) "
                           + " SELECT 'Blank/NULL value', "
                           + "        PAYEE_NAME_CELL AS ERROR_CELL, "
                           + "        'PAYEE_NAME_CELL', "
                           + "        '" + strSheetName + "', "
                           + "        'Red' "
                           + " FROM   TEMP_EXCEL_PAYEE_LIST "
                           + " WHERE  PAYEE_NAME = '' "
                           + " AND    PAYEE_NAME_CELL NOT IN (SELECT ERR_CELL FROM TEMP_ERR_VALIDATION "
                           + "                                WHERE ERR_SHEET = '" + strSheetName + "')";
                    if (!dmlService.J_ExecSql(strSQL))
                        return false;
                }

                // Payee name length
                strSQL = "SELECT COUNT(*) "
                       + "FROM   TEMP_EXCEL_PAYEE_LIST "
                       + "WHERE  LEN(PAYEE_NAME) > 255 "
                       + "AND    PAYEE_NAME_CELL NOT IN (SELECT ERR_CELL FROM TEMP_ERR_VALIDATION "
                       + "                               WHERE ERR_SHEET = '" + strSheetName + "')";
                // Flags names longer than 255 characters and marks them Tan.
                lngCount = cmnService.J_ReturnInt32Value(Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL)));
                if (lngCount > 0)
                {
                    strSQL = " INSERT INTO TEMP_ERR_VALIDATION(ERR_TYPE, ERR_CELL, ERR_COLUMN, ERR_SHEET, ERR_COLOR) "
                           + " SELECT 'Length Check', "
                           + "        PAYEE_NAME_CELL AS ERROR_CELL, "
                           + "        'PAYEE_NAME_CELL', "
                           + "        '" + strSheetName + "', "
                           + "        'Tan' "
                           + " FROM   TEMP_EXCEL_PAYEE_LIST "
                           + " WHERE  LEN(PAYEE_NAME) > 255 "
                           + " AND    PAYEE_NAME_CELL NOT IN (SELECT ERR_CELL FROM TEMP_ERR_VALIDATION "
                           + "                                WHERE ERR_SHEET = '" + strSheetName + "')";
                    if (!dmlService.J_ExecSql(strSQL))
                        return false;
                }

                // Payee amount blank
                strSQL = "SELECT COUNT(*) "
                       + "FROM   TEMP_EXCEL_PAYEE_LIST "
                       + "WHERE  PAYEE_AMOUNT = '' "
                       + "AND    PAYEE_AMOUNT_CELL NOT IN (SELECT ERR_CELL FROM TEMP_ERR_VALIDATION "
                       + "                                 WHERE ERR_SHEET = '" + strSheetName + "')";
                // A blank amount is recorded here in Red. Its cell is then already listed, so the
                // numeric and negative checks below skip it.
                lngCount = cmnService.J_ReturnInt32Value(Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL)));
                if (lngCount > 0)
                {
                    strSQL = " INSERT INTO TEMP_ERR_VALIDATION(ERR_TYPE, ERR_CELL, ERR_COLUMN, ERR_SHEET, ERR_COLOR) "
                           + " SELECT 'Blank/NULL value', "
                           + "        PAYEE_AMOUNT_CELL AS ERROR_CELL, "
                           + "        'PAYEE_AMOUNT_CELL', "
                           + "        '" + strSheetName + "', "
                           + "        'Red' "
                           + " FROM   TEMP_EXCEL_PAYEE_LIST "
                           + " WHERE  PAYEE_AMOUNT = '' "
                           + " AND    PAYEE_AMOUNT_CELL NOT IN (SELECT ERR_CELL FROM TEMP_ERR_VALIDATION "
                           + "                                  WHERE ERR_SHEET = '" + strSheetName + "')";
                    if (!dmlService.J_ExecSql(strSQL))
                        return false;
                }

                // Payee amount not numeric
                strSQL = "SELECT COUNT(*) "
                       + "FROM   TEMP_EXCEL_PAYEE_LIST "
                       + "WHERE  ISNUMERIC(PAYEE_AMOUNT) = 0 "
                       + "AND    PAYEE_AMOUNT_CELL NOT IN (SELECT ERR_CELL FROM TEMP_ERR_VALIDATION "
                       + "                                 WHERE ERR_SHEET = '" + strSheetName + "')";
                // ISNUMERIC returning 0 marks a value as not a number. Amounts already flagged as
                // blank are excluded by the NOT IN filter, so each such cell keeps its Red mark.
                lngCount = cmnService.J_ReturnInt32Value(Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL)));
                if (lngCount > 0)
                {
                    strSQL = " INSERT INTO TEMP_ERR_VALIDATION(ERR_TYPE, ERR_CELL, ERR_COLUMN, ERR_SHEET, ERR_COLOR) "
                           + " SELECT 'should be Numeric', "
                           + "        PAYEE_AMOUNT_CELL AS ERROR_CELL, "
                           + "        'PAYEE_AMOUNT_CELL', "
                           + "        '" + strSheetName + "', "
                           + "        'SpringGreen' "
                           + " FROM   TEMP_EXCEL_PAYEE_LIST "
                           + " WHERE  ISNUMERIC(PAYEE_AMOUNT) = 0 "
                           + " AND    PAYEE_AMOUNT_CELL NOT IN (SELECT ERR_CELL FROM TEMP_ERR_VALIDATION "
                           + "                                  WHERE  ERR_SHEET = '" + strSheetName + "')";
                    if (!dmlService.J_ExecSql(strSQL))
                        return false;
                }

                // Payee amount negative
                strSQL = "SELECT COUNT(*) "
                       + "FROM   TEMP_EXCEL_PAYEE_LIST "
                       + "WHERE  PAYEE_AMOUNT <> '' "
                       + "AND    VAL(PAYEE_AMOUNT) < 0 "
                       + "AND    PAYEE_AMOUNT_CELL NOT IN (SELECT ERR_CELL FROM TEMP_ERR_VALIDATION "
                       + "                                 WHERE ERR_SHEET = '" + strSheetName + "')";
                // The <> '' guard keeps blank amounts out of this check. A non-numeric amount is
                // already listed from the previous check, so it is not flagged again as negative.
                lngCount = cmnService.J_ReturnInt32Value(Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL)));
                if (lngCount > 0)
                {
                    strSQL = " INSERT INTO TEMP_ERR_VALIDATION(ERR_TYPE, ERR_CELL, ERR_COLUMN, ERR_SHEET, ERR_COLOR) "
                           + " SELECT 'Invalid value', "
                           + "        PAYEE_AMOUNT_CELL AS ERROR_CELL, "
                           + "        'PAYEE_AMOUNT_CELL', "
                           + "        '" + strSheetName + "', "
                           + "        'Chocolate' "
                           + " FROM   TEMP_EXCEL_PAYEE_LIST "
                           + " WHERE  PAYEE_AMOUNT <> '' "
                           + " AND    VAL(PAYEE_AMOUNT) < 0 "
                           + " AND    PAYEE_AMOUNT_CELL NOT IN (SELECT ERR_CELL FROM TEMP_ERR_VALIDATION "
                           + "                                  WHERE  ERR_SHEET = '" + strSheetName + "')";
                    if (!dmlService.J_ExecSql(strSQL))
                        return false;
                }

                // The cheque date columns are filled only for sheets with dates, so the date
                // checks are skipped otherwise.
                if (blnExcelSheetWithDate)
                {
                    // Cheque date blank
                    strSQL = "SELECT COUNT(*) "
                           + "FROM   TEMP_EXCEL_PAYEE_LIST "
                           + "WHERE  CHEQUE_DATE = '' "
                           + "AND    CHEQUE_DATE_CELL NOT IN (SELECT ERR_CELL FROM TEMP_ERR_VALIDATION "
                           + "                                WHERE ERR_SHEET = '" + strSheetName + "')";
                    lngCount = cmnService.J_ReturnInt32Value(Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL)));
                    if (lngCount > 0)
                    {
                        strSQL = " INSERT INTO TEMP_ERR_VALIDATION(ERR_TYPE, ERR_CELL, ERR_COLUMN, ERR_SHEET, ERR_COLOR) "
                               + " SELECT 'Blank/NULL value', "
                               + "        CHEQUE_DATE_CELL AS ERROR_CELL, "
                               + "        'CHEQUE_DATE_CELL', "
                               + "        '" + strSheetName + "', "
                               + "        'Red' "
                               + " FROM   TEMP_EXCEL_PAYEE_LIST "
                               + " WHERE  CHEQUE_DATE = '' "
                               + " AND    CHEQUE_DATE_CELL NOT IN (SELECT ERR_CELL FROM TEMP_ERR_VALIDATION "
                               + "                                 WHERE ERR_SHEET = '" + strSheetName + "')";
                        if (!dmlService.J_ExecSql(strSQL))
                            return false;
                    }

                    // Cheque date invalid
                    strSQL = "SELECT COUNT(*) "
                           + "FROM   TEMP_EXCEL_PAYEE_LIST "
                           + "WHERE  ISDATE(CHEQUE_DATE) = 0 "
                           + "AND    CHEQUE_DATE_CELL NOT IN (SELECT ERR_CELL FROM TEMP_ERR_VALIDATION "
                           + "                                WHERE ERR_SHEET = '" + strSheetName + "')";
                    // ISDATE returning 0 marks an unreadable date and colors it Chocolate. Blank
                    // dates were already recorded in Red and are excluded.
                    lngCount = cmnService.J_ReturnInt32Value(Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL)));
                    if (lngCount > 0)
                    {
                        strSQL = " INSERT INTO TEMP_ERR_VALIDATION(ERR_TYPE, ERR_CELL, ERR_COLUMN, ERR_SHEET, ERR_COLOR) "
                               + " SELECT 'Invalid value', "
                               + "        CHEQUE_DATE_CELL AS ERROR_CELL, "
                               + "        'CHEQUE_DATE_CELL', "
                               + "        '" + strSheetName + "', "
                               + "        'Chocolate' "
                               + " FROM   TEMP_EXCEL_PAYEE_LIST "
                               + " WHERE  ISDATE(CHEQUE_DATE) = 0 "
                               + " AND    CHEQUE_DATE_CELL NOT IN (SELECT ERR_CELL FROM TEMP_ERR_VALIDATION "
                               + "                                 WHERE ERR_SHEET = '" + strSheetName + "')";
                        if (!dmlService.J_ExecSql(strSQL))
                            return false;
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                // The exception text goes straight to the user here, rather than into
                // strErrorMessage.
                cmnService.J_UserMessage(ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Opens the workbook through Excel interop, adds one worksheet named
        /// strErrorWorksheetName, saves and quits. It returns false on any exception.
        /// </summary>
        private bool CREATE_NEW_WORKSHEET(string ExcelFilePath)
        {
            try
            {
                if (!KILL_EXCEL())
                    return false;

                string strFilePath = "" + ExcelFilePath;
                object objMissing = Type.Missing;

                Excel.Application xlApplication = new Excel.Application();
                // Turning off alerts stops Excel from pausing on confirmation prompts during save
                // and close.
                xlApplication.DisplayAlerts = false;

                Excel.Workbooks xlWorkbooks = xlApplication.Workbooks;
                Excel.Workbook xlWorkbook = xlWorkbooks.Open(strFilePath, objMissing, objMissing, objMissing, objMissing,
                                                             objMissing, objMissing, Excel.XlPlatform.xlWindows, objMissing,
                                                             objMissing, objMissing, objMissing, objMissing, objMissing, objMissing);
                Excel.Sheets xlSheets = xlWorkbook.Worksheets;
                // When no Before or After sheet is given, Excel inserts the new sheet before the
                // active one and makes it active. The workbook is saved in that state, and
                // WRITE_ERROR_WORKSHEET later writes to the active sheet.
                Excel.Worksheet xlWorksheet = xlSheets.Add(objMissing, objMissing, objMissing, objMissing) as Excel.Worksheet;
                // Excel rejects a name already used by another sheet in the workbook. The
                // exception is caught, and the method returns false.
                xlWorksheet.Name = strErrorWorksheetName;

                xlWorkbook.Save();
                xlWorkbook.Close(objMissing, objMissing, objMissing);

                // The references are cleared and Excel is quit only after the workbook is saved
                // and closed.
                xlWorksheet = null;
                xlSheets = null;
                xlWorkbook = null;
                xlWorkbooks = null;
                xlApplication.Quit();
                xlApplication = null;
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Reopens the workbook and writes a report onto its active sheet: a title at B2, the payee
        /// sheet's name at B4, then one red line per recorded error from B5 down. It saves, closes
        /// and quits Excel.
        /// </summary>
        private bool WRITE_ERROR_WORKSHEET(string ExcelFilePath)
        {
            IDataReader drErrors = null;
            // Error lines start at row 5, below the title at row 2 and the sheet name at row 4.
            long lngRow = 5;
            try
            {
                if (!KILL_EXCEL())
                    return false;

                string strFilePath = "" + ExcelFilePath;
                object objMissing = Type.Missing;

                Excel.Application xlApplication = new Excel.Application();
                xlApplication.DisplayAlerts = false;

                Excel.Workbooks xlWorkbooks = xlApplication.Workbooks;
                Excel.Workbook xlWorkbook = xlWorkbooks.Open(strFilePath, objMissing, objMissing, objMissing, objMissing,
                                                             objMissing, objMissing, Excel.XlPlatform.xlWindows, objMissing,
                                                             objMissing, objMissing, objMissing, objMissing, objMissing, objMissing);
                // The report goes to whichever sheet was active when the workbook was last saved,
                // which is the sheet added by CREATE_NEW_WORKSHEET.
                Excel.Worksheet xlWorksheet = (Excel.Worksheet)xlWorkbook.ActiveSheet;

                // Widens column B so each full error line fits on one row.
                xlWorksheet.get_Range("B:B", objMissing).ColumnWidth = 150;
                xlWorksheet.get_Range("B2", objMissing).Value2 = "Error Validations";
                xlWorksheet.get_Range("B2", objMissing).Interior.Color = ColorTranslator.ToOle(Color.Silver);
                xlWorksheet.get_Range("B2", objMissing).Font.Size = 15;
                xlWorksheet.get_Range("B4", objMissing).Value2 = strPayeeListWorksheet;
                xlWorksheet.get_Range("B4", objMissing).Interior.Color = ColorTranslator.ToOle(Color.PowderBlue);

                // Sorting by sheet and then ERR_VALIDATION_ID keeps each sheet's errors together
                // in ID order.
                strSQL = "SELECT ERR_TYPE, "
                       + "       ERR_CELL, "
                       + "       ERR_COLUMN, "
                       + "       ERR_SHEET, "
                       + "       ERR_DESC "
                       + "FROM   TEMP_ERR_VALIDATION "
                       + "ORDER BY ERR_SHEET, "
                       + "       ERR_VALIDATION_ID";
                drErrors = dmlService.J_ExecSqlReturnReader(strSQL);
                // A null reader means the query failed, so the method returns false.
                if (drErrors == null)
                    return false;

                while (drErrors.Read())
                {
                    // The column name loses its underscores and the word CELL. For example, cell
                    // B7 with column PAYEE_AMOUNT_CELL and type "should be Numeric" becomes "Cell
                    // : B7 - [PAYEE AMOUNT ] should be Numeric".
                    xlWorksheet.get_Range("B" + lngRow, objMissing).Value2 = "Cell : " + drErrors["ERR_CELL"].ToString()
                                                                           + " - [" + drErrors["ERR_COLUMN"].ToString().Replace("_", " ").Replace("CELL", "")
                                                                           + "] " + drErrors["ERR_TYPE"].ToString();
                    xlWorksheet.get_Range("B" + lngRow, objMissing).Font.Color = ColorTranslator.ToOle(Color.Red);
                    lngRow++;
                }
                drErrors.Close();
                drErrors.Dispose();

                xlWorkbook.Save();
                xlWorkbook.Close(objMissing, objMissing, objMissing);

                xlWorkbook = null;
                xlWorkbooks = null;
                xlApplication.Quit();
                xlApplication = null;
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Reopens the workbook and fills the background of each recorded error cell with its
        /// stored color. It finds the sheet by the stored sheet name, then saves, closes and quits
        /// Excel.
        /// </summary>
        private bool COLOR_ERROR_CELLS(string ExcelFilePath)
        {
            IDataReader drErrors = null;
            try
            {
                if (!KILL_EXCEL())
                    return false;

                string strFilePath = "" + ExcelFilePath;
                object objMissing = Type.Missing;

                Excel.Application xlApplication = new Excel.Application();
                xlApplication.DisplayAlerts = false;

                Excel.Workbooks xlWorkbooks = xlApplication.Workbooks;
                Excel.Workbook xlWorkbook = xlWorkbooks.Open(strFilePath, objMissing, objMissing, objMissing, objMissing,
                                                             objMissing, objMissing, Excel.XlPlatform.xlWindows, objMissing,
                                                             objMissing, objMissing, objMissing, objMissing, objMissing, objMissing);

                // Only ERR_SHEET, ERR_CELL and ERR_COLOR are used below; the other selected
                // columns are not read.
                strSQL = "SELECT ERR_TYPE, "
                       + "       ERR_CELL, "
                       + "       ERR_COLUMN, "
                       + "       ERR_COLOR, "
                       + "       ERR_SHEET, "
                       + "       ERR_DESC "
                       + "FROM   TEMP_ERR_VALIDATION "
                       + "ORDER BY ERR_SHEET";
                drErrors = dmlService.J_ExecSqlReturnReader(strSQL);
                if (drErrors == null)
                    return false;

                while (drErrors.Read())
                {
                    // The worksheet is looked up by the name stored in ERR_SHEET. If no sheet has
                    // that name, the lookup throws and the method returns false.
                    Excel.Worksheet xlWorksheet = (Excel.Worksheet)xlWorkbook.Sheets[drErrors["ERR_SHEET"].ToString()];
                    // The stored names Red, Tan, SpringGreen and Chocolate are known color names.
                    // Color.FromName turns each into a Color, and ColorTranslator.ToOle gives the
                    // OLE color value that Excel's Interior.Color takes.
                    xlWorksheet.get_Range(drErrors["ERR_CELL"].ToString(), objMissing).Interior.Color =
                        ColorTranslator.ToOle(Color.FromName(drErrors["ERR_COLOR"].ToString()));
                    // Saving after each cell, as well as once at the end, keeps every color
                    // applied before a later failure.
                    xlWorkbook.Save();
                }
                drErrors.Close();
                drErrors.Dispose();

                xlWorkbook.Save();
                xlWorkbook.Close(objMissing, objMissing, objMissing);

                xlWorkbook = null;
                xlWorkbooks = null;
                xlApplication.Quit();
                xlApplication = null;
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Deletes files ending in ".TMP", in any letter case, from the folder that holds FilePath,
        /// skipping any file J_IsProcessOpen reports as open. Any exception is swallowed, which
        /// ends the loop without reporting.
        /// </summary>
        private void Delete_TMP_Files(string FilePath)
        {
            try
            {
                string strFolder = Path.GetDirectoryName(FilePath);
                // Directory.GetFiles returns paths that already include strFolder. When those
                // paths are rooted, Path.Combine returns them unchanged.
                string[] arrFiles = Directory.GetFiles(strFolder);
                foreach (string strFile in arrFiles)
                {
                    // The open-file check runs for every file, before the extension test.
                    if (!cmnService.J_IsProcessOpen(Path.Combine(strFolder, Convert.ToString(strFile))))
                        if (strFile.ToUpper().EndsWith(".TMP"))
                            File.Delete(strFile);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Explicit values run from 1 to 11, one per member in the order listed.
        /// </summary>
        private enum enmBulkPrinting
        {
            CHEQUE_NO = 1,
            STACK_ID = 2,
            PAYEE_ID = 3,
            PAYEE_NAME = 4,
            CHEQUE_AMOUNT = 5,
            CHEQUE_DATE = 6,
            CHEQUE_REMARKS = 7,
            CHECK_FLAG = 8,
            CHEQUE_PRINT_DATE = 9,
            PAYEE_STATUS = 10,
            NEW_PAYEE = 11
        }

        /// <summary>
        /// Explicit values run from 1 to 6, one per member in the order listed.
        /// </summary>
        private enum enmLoadBatch
        {
            STACK_ID = 1,
            PAYEE_NAME = 2,
            CHEQUE_AMOUNT = 3,
            CHEQUE_DATE = 4,
            STATUS = 5,
            DELETE = 6
        }
    }
}
