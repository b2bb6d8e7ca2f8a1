#region "Imports"

using System;
using System.Data;
using System.Data.OleDb;
using System.IO;
using System.Windows.Forms;
using VB6 = Microsoft.VisualBasic.Compatibility.VB6;

#endregion

namespace ChequePrinting.Classes
{
    /// <summary>
    /// Data access for one form: one connection and one command, opened on first use from the
    /// J_Var settings. Every call runs on that connection and inside the transaction while one is
    /// open. No call throws: errors are shown with J_UserMessage and returned as false, null or 0.
    /// </summary>
    public class DMLService : IDisposable
    {
        #region "Declarations"

        private OleDbConnection cnnConnection = null;
        private OleDbCommand cmdCommand = null;
        private OleDbTransaction trnTransaction = null;
        private CommonService cmnService = new CommonService();
        private string strDatabaseFile = null;

        #endregion

        public DMLService()
        {
        }

        /// <summary>
        /// The service on another database file than the program's (a backup about to be restored).
        /// </summary>
        public DMLService(string strDatabaseFile)
        {
            this.strDatabaseFile = strDatabaseFile;
        }

        #region "Connection"

        /// <summary>
        /// The shared command; it carries the open transaction.
        /// </summary>
        public IDbCommand J_pCommand
        {
            get
            {
                J_OpenConnection();
                return cmdCommand;
            }
        }

        /// <summary>
        /// Jet connection string for the database file: the folder from the connection file (the
        /// start-up folder when empty) and the database file name.
        /// </summary>
        private string J_ConnectionString()
        {
            if (strDatabaseFile != null)
                return "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + strDatabaseFile;

            string strFolder = J_Var.J_pDatabaseName;
            if (strFolder == null || strFolder.Trim() == "")
                strFolder = Application.StartupPath;

            return "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + Path.Combine(strFolder, J_Var.J_pMsAccessDatabaseName);
        }

        /// <summary>
        /// Opens the connection and creates the shared command when they are not there yet.
        /// False after a message when the database cannot be opened.
        /// </summary>
        private bool J_OpenConnection()
        {
            try
            {
                if (cnnConnection == null)
                    cnnConnection = new OleDbConnection(J_ConnectionString());

                if (cnnConnection.State != ConnectionState.Open)
                    cnnConnection.Open();

                if (cmdCommand == null)
                {
                    cmdCommand = new OleDbCommand();
                    cmdCommand.Connection = cnnConnection;
                }
                return true;
            }
            catch (Exception ex)
            {
                cmnService.J_UserMessage(ex.Message, MessageBoxIcon.Error);
                return false;
            }
        }

        /// <summary>
        /// Shared command with the SQL set and the open transaction attached; null when the
        /// database cannot be opened.
        /// </summary>
        private IDbCommand J_PrepareCommand(string strSQL)
        {
            if (!J_OpenConnection()) return null;

            cmdCommand.Transaction = trnTransaction;
            cmdCommand.CommandText = strSQL;
            return cmdCommand;
        }

        /// <summary>
        /// The command passed by a caller, with the SQL set.
        /// </summary>
        private IDbCommand J_PrepareCommand(IDbCommand cmd, string strSQL)
        {
            if (cmd == null) return J_PrepareCommand(strSQL);

            if (cmd.Connection == null || cmd.Connection.State != ConnectionState.Open)
            {
                if (!J_OpenConnection()) return null;
                if (cmd.Connection == null) cmd.Connection = cnnConnection;
            }
            if (ReferenceEquals(cmd, cmdCommand)) cmd.Transaction = trnTransaction;
            cmd.CommandText = strSQL;
            return cmd;
        }

        /// <summary>
        /// Releases the database file (the transaction, if open, is rolled back).
        /// </summary>
        public void J_CloseConnection()
        {
            try
            {
                J_Rollback();
                if (cmdCommand != null)
                {
                    cmdCommand.Dispose();
                    cmdCommand = null;
                }
                if (cnnConnection != null)
                {
                    cnnConnection.Close();
                    cnnConnection.Dispose();
                    cnnConnection = null;
                }
            }
            catch (Exception ex)
            {
                cmnService.J_UserMessage(ex.Message, MessageBoxIcon.Error);
            }
        }

        public void Dispose()
        {
            J_CloseConnection();
        }

        #endregion

        #region "Transaction"

        public void J_BeginTransaction()
        {
            try
            {
                if (!J_OpenConnection()) return;
                if (trnTransaction == null)
                    trnTransaction = cnnConnection.BeginTransaction();
                cmdCommand.Transaction = trnTransaction;
            }
            catch (Exception ex)
            {
                cmnService.J_UserMessage(ex.Message, MessageBoxIcon.Error);
            }
        }

        public void J_Commit()
        {
            if (trnTransaction == null) return;
            try
            {
                trnTransaction.Commit();
            }
            catch (Exception ex)
            {
                cmnService.J_UserMessage(ex.Message, MessageBoxIcon.Error);
            }
            finally
            {
                J_EndTransaction();
            }
        }

        /// <summary>
        /// Rolls back the open transaction; nothing when none is open.
        /// </summary>
        public void J_Rollback()
        {
            if (trnTransaction == null) return;
            try
            {
                trnTransaction.Rollback();
            }
            catch (Exception ex)
            {
                cmnService.J_UserMessage(ex.Message, MessageBoxIcon.Error);
            }
            finally
            {
                J_EndTransaction();
            }
        }

        private void J_EndTransaction()
        {
            trnTransaction.Dispose();
            trnTransaction = null;
            if (cmdCommand != null) cmdCommand.Transaction = null;
        }

        #endregion

        #region "Execute"

        public bool J_ExecSql(string strSQL)
        {
            return J_ExecSql(null, strSQL);
        }

        /// <summary>
        /// Runs a statement (DML or DDL). False after a message when it fails.
        /// </summary>
        public bool J_ExecSql(IDbCommand cmd, string strSQL)
        {
            try
            {
                IDbCommand command = J_PrepareCommand(cmd, strSQL);
                if (command == null) return false;

                command.ExecuteNonQuery();
                return true;
            }
            catch (Exception ex)
            {
                cmnService.J_UserMessage(ex.Message, MessageBoxIcon.Error);
                return false;
            }
        }

        public object J_ExecSqlReturnScalar(string strSQL)
        {
            return J_ExecSqlReturnScalar(null, strSQL);
        }

        /// <summary>
        /// First column of the first row; null when there is no row, the value is NULL or the query fails.
        /// </summary>
        public object J_ExecSqlReturnScalar(IDbCommand cmd, string strSQL)
        {
            try
            {
                IDbCommand command = J_PrepareCommand(cmd, strSQL);
                if (command == null) return null;

                object objValue = command.ExecuteScalar();
                if (objValue == DBNull.Value) return null;
                return objValue;
            }
            catch (Exception ex)
            {
                cmnService.J_UserMessage(ex.Message, MessageBoxIcon.Error);
                return null;
            }
        }

        /// <summary>
        /// Reader on the shared command; the caller closes it. Null when the query fails.
        /// </summary>
        public IDataReader J_ExecSqlReturnReader(string strSQL)
        {
            try
            {
                if (!J_OpenConnection()) return null;

                // A command of its own, so the shared one stays free while the reader is open.
                OleDbCommand cmdReader = new OleDbCommand(strSQL, cnnConnection, trnTransaction);
                return cmdReader.ExecuteReader();
            }
            catch (Exception ex)
            {
                cmnService.J_UserMessage(ex.Message, MessageBoxIcon.Error);
                return null;
            }
        }

        /// <summary>
        /// The query's rows in table 0 of a new DataSet; null when the query fails.
        /// </summary>
        public DataSet J_ExecSqlReturnDataSet(string strSQL)
        {
            try
            {
                IDbCommand command = J_PrepareCommand(strSQL);
                if (command == null) return null;

                DataSet dsData = new DataSet();
                OleDbDataAdapter daAdapter = new OleDbDataAdapter((OleDbCommand)command);
                daAdapter.Fill(dsData);
                return dsData;
            }
            catch (Exception ex)
            {
                cmnService.J_UserMessage(ex.Message, MessageBoxIcon.Error);
                return null;
            }
        }

        /// <summary>
        /// The query's rows as a static recordset (exact RecordCount) that the flex grid can bind;
        /// null when the query fails.
        /// </summary>
        public ADODB._Recordset J_ExecSqlReturnADODBRecordset(string strSQL)
        {
            DataSet dsData = J_ExecSqlReturnDataSet(strSQL);
            if (dsData == null) return null;

            return new ADODB.Recordset(dsData.Tables[0]);
        }

        /// <summary>
        /// Reads an XML file into a DataSet; null when the file is missing or unreadable.
        /// </summary>
        public DataSet J_ConvertXmlToDataSet(string strXmlPath)
        {
            try
            {
                DataSet dsXml = new DataSet();
                dsXml.ReadXml(strXmlPath);
                if (dsXml.Tables.Count == 0 || dsXml.Tables[0].Rows.Count == 0) return null;
                return dsXml;
            }
            catch (Exception ex)
            {
                cmnService.J_UserMessage(ex.Message, MessageBoxIcon.Error);
                return null;
            }
        }

        #endregion

        #region "Combo box"

        public bool J_PopulateComboBox(string strSQL, ref ComboBox cmbComboBox)
        {
            return J_FillComboBox(null, strSQL, cmbComboBox, "", -1);
        }

        public bool J_PopulateComboBox(string strSQL, ref ComboBox cmbComboBox, int intSelectedIndex)
        {
            return J_FillComboBox(null, strSQL, cmbComboBox, "", intSelectedIndex);
        }

        /// <summary>
        /// The placeholder at index 0 shows strDefaultText (e.g. "All Account Holders") and is selected.
        /// </summary>
        public bool J_PopulateComboBox(string strSQL, ref ComboBox cmbComboBox, string strDefaultText)
        {
            return J_FillComboBox(null, strSQL, cmbComboBox, strDefaultText, 0);
        }

        public bool J_PopulateComboBox(string strSQL, ref ComboBox cmbComboBox, J_ComboBoxSelectedIndex SelectedIndex)
        {
            return J_FillComboBox(null, strSQL, cmbComboBox, "", 0);
        }

        public bool J_PopulateComboBox(IDbCommand cmd, string strSQL, ref ComboBox cmbComboBox, J_ComboBoxSelectedIndex SelectedIndex)
        {
            return J_FillComboBox(cmd, strSQL, cmbComboBox, "", 0);
        }

        /// <summary>
        /// Fills the combo from a two-column query (column 0 = id, column 1 = text). Index 0 is the
        /// placeholder with id 0; each row becomes a VB6 ListBoxItem carrying its id as ItemData.
        /// intSelectedIndex &lt; 0 leaves nothing selected; an index past the end selects the placeholder.
        /// </summary>
        private bool J_FillComboBox(IDbCommand cmd, string strSQL, ComboBox cmbComboBox, string strDefaultText, int intSelectedIndex)
        {
            IDataReader drReader = null;
            try
            {
                cmbComboBox.Items.Clear();
                cmbComboBox.Items.Add(new VB6.ListBoxItem(strDefaultText, 0));

                IDbCommand command = J_PrepareCommand(cmd, strSQL);
                if (command == null) return false;

                drReader = command.ExecuteReader();
                while (drReader.Read())
                    cmbComboBox.Items.Add(new VB6.ListBoxItem(Convert.ToString(drReader[1]), Convert.ToInt32(drReader[0])));
                drReader.Close();
                drReader = null;

                if (intSelectedIndex >= 0)
                    cmbComboBox.SelectedIndex = intSelectedIndex < cmbComboBox.Items.Count ? intSelectedIndex : 0;
                return true;
            }
            catch (Exception ex)
            {
                cmnService.J_UserMessage(ex.Message, MessageBoxIcon.Error);
                return false;
            }
            finally
            {
                if (drReader != null) drReader.Close();
            }
        }

        #endregion

        #region "Counts and ids"

        public long J_ReturnNoOfRows(string strTableName)
        {
            return J_ReturnNoOfRows(null, strTableName, "");
        }

        public long J_ReturnNoOfRows(string strTableName, string strWhere)
        {
            return J_ReturnNoOfRows(null, strTableName, strWhere);
        }

        public long J_ReturnNoOfRows(IDbCommand cmd, string strTableName)
        {
            return J_ReturnNoOfRows(cmd, strTableName, "");
        }

        /// <summary>
        /// DirectQuery: strSQL is a complete SELECT COUNT(*) statement.
        /// </summary>
        public long J_ReturnNoOfRows(string strSQL, J_QueryType QueryType)
        {
            return cmnService.J_NullToZero(J_ExecSqlReturnScalar(strSQL));
        }

        private long J_ReturnNoOfRows(IDbCommand cmd, string strTableName, string strWhere)
        {
            string strSQL = "SELECT COUNT(*) FROM " + strTableName;
            if (strWhere != null && strWhere.Trim() != "")
                strSQL = strSQL + " WHERE " + strWhere;

            return cmnService.J_NullToZero(J_ExecSqlReturnScalar(cmd, strSQL));
        }

        /// <summary>
        /// Id from a one-column SELECT; 0 when there is no row.
        /// </summary>
        public long J_ReturnId(string strSQL)
        {
            return J_ReturnId(null, strSQL);
        }

        public long J_ReturnId(IDbCommand cmd, string strSQL)
        {
            return cmnService.J_NullToZero(J_ExecSqlReturnScalar(cmd, strSQL));
        }

        public long J_ReturnMaxValue(string strTableName, string strFieldName)
        {
            return J_ReturnMaxValue(strTableName, strFieldName, "");
        }

        /// <summary>
        /// MAX(strFieldName) of the table, 0 for an empty table.
        /// </summary>
        public long J_ReturnMaxValue(string strTableName, string strFieldName, string strWhere)
        {
            string strSQL = "SELECT MAX(" + strFieldName + ") FROM " + strTableName;
            if (strWhere != null && strWhere.Trim() != "")
                strSQL = strSQL + " WHERE " + strWhere;

            return cmnService.J_NullToZero(J_ExecSqlReturnScalar(strSQL));
        }

        public bool J_IsRecordExist(string strTableName)
        {
            return J_ReturnNoOfRows(null, strTableName, "") > 0;
        }

        public bool J_IsRecordExist(string strTableName, string strWhere)
        {
            return J_ReturnNoOfRows(null, strTableName, strWhere) > 0;
        }

        public bool J_IsRecordExist(IDbCommand cmd, string strTableName)
        {
            return J_ReturnNoOfRows(cmd, strTableName, "") > 0;
        }

        public bool J_IsRecordExist(IDbCommand cmd, string strTableName, string strWhere)
        {
            return J_ReturnNoOfRows(cmd, strTableName, strWhere) > 0;
        }

        /// <summary>
        /// Whether the table exists in the database (name compared without regard to case).
        /// </summary>
        public bool J_IsDatabaseObjectExist(string strTableName)
        {
            try
            {
                if (!J_OpenConnection()) return false;

                DataTable dtTables = cnnConnection.GetOleDbSchemaTable(OleDbSchemaGuid.Tables, new object[] { null, null, null, "TABLE" });
                foreach (DataRow drTable in dtTables.Rows)
                {
                    if (string.Equals(Convert.ToString(drTable["TABLE_NAME"]), strTableName, StringComparison.OrdinalIgnoreCase))
                        return true;
                }
                return false;
            }
            catch (Exception ex)
            {
                cmnService.J_UserMessage(ex.Message, MessageBoxIcon.Error);
                return false;
            }
        }

        /// <summary>
        /// Today's date on the database as dd/MM/yyyy.
        /// </summary>
        public string J_ReturnServerDate()
        {
            return Convert.ToString(J_ExecSqlReturnScalar("SELECT FORMAT(DATE(),'dd/MM/yyyy')"));
        }

        #endregion

        #region "Grid"

        /// <summary>
        /// Binds the query to the list grid and lays out its columns from the matrix rows
        /// {header, width ("0" hides), format ("S" = text, else a date/number format), alignment, ...}.
        /// Returns the bound DataSet, or null when the query fails.
        /// </summary>
        public DataSet J_ShowDataInGrid(ref DataGrid grdGrid, string strSQL, string[,] strMatrix)
        {
            DataSet dsGrid = J_ExecSqlReturnDataSet(strSQL);
            if (dsGrid == null) return null;

            try
            {
                DataTable dtGrid = dsGrid.Tables[0];
                DataGridTableStyle tsStyle = new DataGridTableStyle();
                tsStyle.MappingName = dtGrid.TableName;

                for (int intCol = 0; intCol < dtGrid.Columns.Count && intCol < strMatrix.GetLength(0); intCol++)
                {
                    DataGridTextBoxColumn colColumn = new DataGridTextBoxColumn();
                    colColumn.MappingName = dtGrid.Columns[intCol].ColumnName;
                    colColumn.HeaderText = strMatrix[intCol, 0];
                    colColumn.Width = cmnService.J_ReturnInt32Value(strMatrix[intCol, 1]);
                    if (strMatrix[intCol, 2] != "" && strMatrix[intCol, 2] != "S")
                        colColumn.Format = strMatrix[intCol, 2];
                    if (strMatrix[intCol, 3] == "Right")
                        colColumn.Alignment = HorizontalAlignment.Right;
                    else if (strMatrix[intCol, 3] == "Center")
                        colColumn.Alignment = HorizontalAlignment.Center;
                    colColumn.ReadOnly = true;
                    colColumn.NullText = "";
                    tsStyle.GridColumnStyles.Add(colColumn);
                }

                grdGrid.TableStyles.Clear();
                grdGrid.TableStyles.Add(tsStyle);
                grdGrid.ReadOnly = true;
                // Mono's DataGrid reports row 0 as current on an empty list; an empty result binds
                // nothing, so CurrentRowIndex stays -1 as the forms test it.
                grdGrid.DataSource = dtGrid.Rows.Count > 0 ? dtGrid : null;
                return dsGrid;
            }
            catch (Exception ex)
            {
                cmnService.J_UserMessage(ex.Message, MessageBoxIcon.Error);
                return null;
            }
        }

        /// <summary>
        /// Moves the grid to the row whose strIdField equals lngId and selects it. False when the
        /// grid has no rows.
        /// </summary>
        public bool J_setGridPosition(ref DataGrid grdGrid, DataSet dsGrid, string strIdField, long lngId)
        {
            try
            {
                if (dsGrid == null || dsGrid.Tables.Count == 0 || dsGrid.Tables[0].Rows.Count == 0) return false;

                DataView dvView = dsGrid.Tables[0].DefaultView;
                for (int intRow = 0; intRow < dvView.Count; intRow++)
                {
                    if (cmnService.J_NullToZero(dvView[intRow][strIdField]) == lngId)
                    {
                        grdGrid.CurrentRowIndex = intRow;
                        grdGrid.Select(intRow);
                        break;
                    }
                }
                grdGrid.Focus();
                return grdGrid.CurrentRowIndex >= 0;
            }
            catch (Exception ex)
            {
                cmnService.J_UserMessage(ex.Message, MessageBoxIcon.Error);
                return false;
            }
        }

        #endregion

        #region "Parameters"

        /// <summary>
        /// Puts the values on the shared command as positional (?) parameters, in order (null goes
        /// as DBNull). The caller takes them off again (Parameters.Clear) when done. Null when the
        /// database cannot be opened.
        /// </summary>
        public IDbCommand J_ParameterCommand(object[] arrValues)
        {
            IDbCommand cmdParameters = J_pCommand;
            if (cmdParameters == null) return null;
            cmdParameters.Parameters.Clear();
            foreach (object objValue in arrValues)
            {
                IDbDataParameter prmValue = cmdParameters.CreateParameter();
                prmValue.Value = objValue ?? DBNull.Value;
                cmdParameters.Parameters.Add(prmValue);
            }
            return cmdParameters;
        }

        /// <summary>
        /// J_ExecSql with the values as positional (?) parameters. The values are taken off the
        /// command again afterwards, so the next statement on it starts without any.
        /// </summary>
        public bool J_ExecSqlParameters(string strSQL, params object[] arrValues)
        {
            IDbCommand cmdParameters = J_ParameterCommand(arrValues);
            if (cmdParameters == null) return false;
            try
            {
                return J_ExecSql(cmdParameters, strSQL);
            }
            finally
            {
                cmdParameters.Parameters.Clear();
            }
        }

        /// <summary>
        /// J_ExecSqlReturnScalar with the values as positional (?) parameters.
        /// </summary>
        public object J_ExecSqlReturnScalarParameters(string strSQL, params object[] arrValues)
        {
            IDbCommand cmdParameters = J_ParameterCommand(arrValues);
            if (cmdParameters == null) return null;
            try
            {
                return J_ExecSqlReturnScalar(cmdParameters, strSQL);
            }
            finally
            {
                cmdParameters.Parameters.Clear();
            }
        }

        /// <summary>
        /// J_ExecSqlReturnDataSet with the values as positional (?) parameters.
        /// </summary>
        public DataSet J_ExecSqlReturnDataSetParameters(string strSQL, params object[] arrValues)
        {
            IDbCommand cmdParameters = J_ParameterCommand(arrValues);
            if (cmdParameters == null) return null;
            try
            {
                return J_ExecSqlReturnDataSet(strSQL);
            }
            finally
            {
                cmdParameters.Parameters.Clear();
            }
        }

        /// <summary>
        /// J_ShowDataInGrid with the values as positional (?) parameters.
        /// </summary>
        public DataSet J_ShowDataInGridParameters(ref DataGrid grdGrid, string strSQL, string[,] strMatrix, params object[] arrValues)
        {
            IDbCommand cmdParameters = J_ParameterCommand(arrValues);
            if (cmdParameters == null) return null;
            try
            {
                return J_ShowDataInGrid(ref grdGrid, strSQL, strMatrix);
            }
            finally
            {
                cmdParameters.Parameters.Clear();
            }
        }

        /// <summary>
        /// J_PopulateComboBox (placeholder selected) with the values as positional (?) parameters.
        /// </summary>
        public bool J_PopulateComboBoxParameters(string strSQL, ref ComboBox cmbComboBox, params object[] arrValues)
        {
            IDbCommand cmdParameters = J_ParameterCommand(arrValues);
            if (cmdParameters == null) return false;
            try
            {
                return J_PopulateComboBox(cmdParameters, strSQL, ref cmbComboBox, J_ComboBoxSelectedIndex.YES);
            }
            finally
            {
                cmdParameters.Parameters.Clear();
            }
        }

        #endregion
    }
}
