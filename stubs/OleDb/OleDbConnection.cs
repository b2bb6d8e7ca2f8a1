// Stand-in for System.Data.OleDb.OleDbConnection (Mono's throws NotImplementedException). Two
// providers, chosen by the connection string: a Jet/ACE database file is opened with SQLite
// (Mono.Data.Sqlite) and its Jet SQL translated (JetSql); an Excel workbook ("Extended
// Properties=Excel …") is read with NPOI (ExcelWorkbook).
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.IO;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public sealed class OleDbConnection : DbConnection, ICloneable
    {
        private string connectionString = "";
        private ConnectionState state = ConnectionState.Closed;
        private SqliteConnection sqlite;
        private ExcelWorkbook excel;
        private OleDbTransaction transaction;

        public OleDbConnection()
        {
        }

        public OleDbConnection(string connectionString)
        {
            ConnectionString = connectionString;
        }

        #region Properties

        public override string ConnectionString
        {
            get { return connectionString; }
            set
            {
                if (state != ConnectionState.Closed) throw new InvalidOperationException("The ConnectionString property cannot be changed while the connection is open.");
                // Any text is accepted here, and a malformed string only shows up later as empty
                // settings, so Open then reports a missing provider. The real OleDbConnection
                // parses the string when it is set and throws ArgumentException on a malformed
                // one.
                connectionString = value ?? "";
            }
        }

        public string Provider { get { return Setting("Provider"); } }

        public override string DataSource { get { return Setting("Data Source"); } }

        public override string Database { get { return ""; } }

        /// <summary>
        /// A fixed version text is returned even while the connection is closed. The real
        /// OleDbConnection reports the provider's own version and throws InvalidOperationException
        /// when the connection is closed.
        /// </summary>
        public override string ServerVersion { get { return IsExcel ? "08.00.0000" : "04.00.0000"; } }

        public override ConnectionState State { get { return state; } }

        internal bool IsExcel
        {
            get { return Setting("Extended Properties").IndexOf("Excel", StringComparison.OrdinalIgnoreCase) >= 0; }
        }

        internal SqliteConnection Sqlite { get { return sqlite; } }

        internal ExcelWorkbook Excel { get { return excel; } }

        internal OleDbTransaction Transaction
        {
            get { return transaction; }
            set { transaction = value; }
        }

        /// <summary>A value of the connection string (keys without case, values may be in double quotes).</summary>
        private string Setting(string key)
        {
            DbConnectionStringBuilder builder = new DbConnectionStringBuilder();
            try { builder.ConnectionString = connectionString; }
            catch (ArgumentException) { return ""; }
            object value;
            return builder.TryGetValue(key, out value) ? Convert.ToString(value) : "";
        }

        #endregion

        #region Open and close

        public override void Open()
        {
            if (state == ConnectionState.Open) throw new InvalidOperationException("The connection is already open.");
            if (connectionString.Trim().Length == 0) throw new InvalidOperationException("The ConnectionString property has not been initialized.");
            if (Provider.Length == 0) throw new ArgumentException("An OLE DB Provider was not specified in the ConnectionString.  An example would be, 'Provider=SQLOLEDB;'.");

            // A Windows path's backslashes are folder separators here too.
            string file = DataSource.Replace('\\', Path.DirectorySeparatorChar);
            if (!File.Exists(file)) throw new OleDbException("Could not find file '" + file + "'.");

            if (IsExcel)
            {
                excel = new ExcelWorkbook(file);
            }
            else
            {
                JetFunctions.Register();
                sqlite = new SqliteConnection("Data Source=" + file + ";Version=3;");
                try
                {
                    sqlite.Open();
                    using (SqliteCommand pragma = new SqliteCommand("PRAGMA foreign_keys = OFF", sqlite)) pragma.ExecuteNonQuery();
                }
                catch (SqliteException ex)
                {
                    sqlite.Dispose();
                    sqlite = null;
                    throw new OleDbException(ex.Message, ex);
                }
            }
            state = ConnectionState.Open;
            OnStateChange(new StateChangeEventArgs(ConnectionState.Closed, ConnectionState.Open));
        }

        public override void Close()
        {
            if (state == ConnectionState.Closed) return;
            if (transaction != null)
            {
                transaction.Rollback();
                transaction = null;
            }
            if (sqlite != null)
            {
                sqlite.Close();
                sqlite.Dispose();
                sqlite = null;
            }
            excel = null;
            state = ConnectionState.Closed;
            OnStateChange(new StateChangeEventArgs(ConnectionState.Open, ConnectionState.Closed));
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) Close();
            base.Dispose(disposing);
        }

        public override void ChangeDatabase(string databaseName)
        {
            throw new NotSupportedException("A Jet database cannot be changed on an open connection.");
        }

        public object Clone()
        {
            return new OleDbConnection(connectionString);
        }

        #endregion

        #region Commands and transactions

        public new OleDbCommand CreateCommand()
        {
            return new OleDbCommand("", this);
        }

        protected override DbCommand CreateDbCommand()
        {
            return CreateCommand();
        }

        public new OleDbTransaction BeginTransaction()
        {
            return BeginTransaction(IsolationLevel.ReadCommitted);
        }

        public new OleDbTransaction BeginTransaction(IsolationLevel isolationLevel)
        {
            return (OleDbTransaction)BeginDbTransaction(isolationLevel);
        }

        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel)
        {
            RequireOpen();
            if (IsExcel) throw new OleDbException("Transactions are not supported on an Excel workbook.");
            if (transaction != null) throw new InvalidOperationException("OleDbConnection does not support parallel transactions.");
            try
            {
                transaction = new OleDbTransaction(this, sqlite.BeginTransaction());
            }
            catch (SqliteException ex)
            {
                throw new OleDbException(ex.Message, ex);
            }
            return transaction;
        }

        internal void RequireOpen()
        {
            if (state != ConnectionState.Open) throw new InvalidOperationException("ExecuteReader requires an open and available Connection. The connection's current state is closed.");
        }

        #endregion

        #region Schema

        /// <summary>
        /// Tables (restrictions: catalog, schema, TABLE_NAME, TABLE_TYPE) or Columns (catalog, schema,
        /// TABLE_NAME, COLUMN_NAME) of the database or of the workbook, whose sheets are tables named "Sheet$".
        /// Names compare without case, as in Jet.
        /// </summary>
        public DataTable GetOleDbSchemaTable(Guid schema, object[] restrictions)
        {
            RequireOpen();
            // Only the Tables and Columns rowsets are built, with these few columns and every
            // table typed TABLE. The real OleDbConnection returns the provider's full rowsets,
            // with columns such as TABLE_GUID and DATE_CREATED for tables and DATA_TYPE and
            // IS_NULLABLE for columns, lists system tables and views under their own types, and
            // accepts other schema GUIDs.
            DataTable result = new DataTable(schema == OleDbSchemaGuid.Columns ? "Columns" : "Tables");
            result.Columns.Add("TABLE_CATALOG", typeof(string));
            result.Columns.Add("TABLE_SCHEMA", typeof(string));
            result.Columns.Add("TABLE_NAME", typeof(string));

            List<string> tables = IsExcel ? excel.TableNames() : SqliteTables();
            if (schema == OleDbSchemaGuid.Tables)
            {
                result.Columns.Add("TABLE_TYPE", typeof(string));
                foreach (string table in tables)
                {
                    if (Restricted(restrictions, 2, table) || Restricted(restrictions, 3, "TABLE")) continue;
                    result.Rows.Add(null, null, table, "TABLE");
                }
            }
            else if (schema == OleDbSchemaGuid.Columns)
            {
                result.Columns.Add("COLUMN_NAME", typeof(string));
                result.Columns.Add("ORDINAL_POSITION", typeof(long));
                foreach (string table in tables)
                {
                    if (Restricted(restrictions, 2, table)) continue;
                    List<string> columns = IsExcel ? excel.ColumnNames(table) : SqliteColumns(table);
                    for (int i = 0; i < columns.Count; i++)
                    {
                        if (Restricted(restrictions, 3, columns[i])) continue;
                        result.Rows.Add(null, null, table, columns[i], (long)(i + 1));
                    }
                }
            }
            else throw new ArgumentException("The schema " + schema + " is not supported.");
            return result;
        }

        private static bool Restricted(object[] restrictions, int index, string value)
        {
            if (restrictions == null || restrictions.Length <= index || restrictions[index] == null || restrictions[index] is DBNull) return false;
            string wanted = Convert.ToString(restrictions[index]);
            return !string.Equals(wanted.Trim('\''), value, StringComparison.OrdinalIgnoreCase);
        }

        private List<string> SqliteTables()
        {
            List<string> names = new List<string>();
            using (SqliteCommand command = new SqliteCommand("SELECT name FROM sqlite_master WHERE type = 'table' AND name NOT LIKE 'sqlite%' ORDER BY name", sqlite))
            using (SqliteDataReader reader = command.ExecuteReader())
                while (reader.Read()) names.Add(reader.GetString(0));
            return names;
        }

        private List<string> SqliteColumns(string table)
        {
            List<string> names = new List<string>();
            using (SqliteCommand command = new SqliteCommand("PRAGMA table_info(\"" + table.Replace("\"", "\"\"") + "\")", sqlite))
            using (SqliteDataReader reader = command.ExecuteReader())
                while (reader.Read()) names.Add(Convert.ToString(reader["name"]));
            return names;
        }

        #endregion
    }
}
