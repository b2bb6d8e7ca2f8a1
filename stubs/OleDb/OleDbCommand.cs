// Stand-in for System.Data.OleDb.OleDbCommand: Jet SQL runs on SQLite after translation (JetSql),
// with the ? parameters bound in order; on an Excel workbook only SELECT … FROM [Sheet$] is read.
using System;
using System.ComponentModel;
using System.Data.Common;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public sealed class OleDbCommand : DbCommand, ICloneable
    {
        private string commandText = "";
        private int commandTimeout = 30;
        private OleDbConnection connection;
        private OleDbTransaction transaction;
        private readonly OleDbParameterCollection parameters = new OleDbParameterCollection();

        public OleDbCommand()
        {
        }

        public OleDbCommand(string cmdText)
        {
            CommandText = cmdText;
        }

        public OleDbCommand(string cmdText, OleDbConnection connection)
        {
            CommandText = cmdText;
            Connection = connection;
        }

        public OleDbCommand(string cmdText, OleDbConnection connection, OleDbTransaction transaction)
        {
            CommandText = cmdText;
            Connection = connection;
            Transaction = transaction;
        }

        #region Properties

        public override string CommandText
        {
            get { return commandText; }
            set { commandText = value ?? ""; }
        }

        public override int CommandTimeout
        {
            get { return commandTimeout; }
            // Any value is kept, including a negative one, which the real OleDbCommand rejects
            // with ArgumentException, and the value is never passed on to the SQLite command.
            set { commandTimeout = value; }
        }

        /// <summary>
        /// This is stored but never read in this stub, where every command runs CommandText as SQL;
        /// the real provider also handles StoredProcedure and TableDirect.
        /// </summary>
        public override CommandType CommandType { get; set; } = CommandType.Text;

        public override bool DesignTimeVisible { get; set; }

        public override UpdateRowSource UpdatedRowSource { get; set; } = UpdateRowSource.Both;

        public new OleDbConnection Connection
        {
            get { return connection; }
            set { connection = value; }
        }

        protected override DbConnection DbConnection
        {
            get { return connection; }
            set { connection = (OleDbConnection)value; }
        }

        public new OleDbTransaction Transaction
        {
            get { return transaction; }
            set { transaction = value; }
        }

        protected override DbTransaction DbTransaction
        {
            get { return transaction; }
            set { transaction = (OleDbTransaction)value; }
        }

        public new OleDbParameterCollection Parameters { get { return parameters; } }

        protected override DbParameterCollection DbParameterCollection { get { return parameters; } }

        #endregion

        #region Execute

        public new OleDbParameter CreateParameter()
        {
            return new OleDbParameter();
        }

        protected override DbParameter CreateDbParameter()
        {
            return CreateParameter();
        }

        /// <summary>
        /// Does nothing in this stub; the real method asks the provider to cancel the running
        /// command.
        /// </summary>
        public override void Cancel()
        {
        }

        /// <summary>
        /// Does nothing here; the real method has the provider prepare the statement.
        /// </summary>
        public override void Prepare()
        {
        }

        public object Clone()
        {
            // Copies only the text, connection and transaction, and each parameter's name and
            // value; the real clone also keeps the timeout, the command type and the parameters'
            // other settings.
            OleDbCommand clone = new OleDbCommand(commandText, connection, transaction);
            foreach (OleDbParameter parameter in parameters) clone.Parameters.Add(new OleDbParameter(parameter.ParameterName, parameter.Value));
            return clone;
        }

        public override int ExecuteNonQuery()
        {
            if (Require().IsExcel) throw new OleDbException("Operation must use an updateable query.");
            using (SqliteCommand command = Sqlite())
                return Run(() => command.ExecuteNonQuery());
        }

        public override object ExecuteScalar()
        {
            using (DbDataReader reader = ExecuteDbDataReader(CommandBehavior.Default))
            {
                if (!reader.Read() || reader.FieldCount == 0) return null;
                return reader.GetValue(0);
            }
        }

        public new OleDbDataReader ExecuteReader()
        {
            return (OleDbDataReader)ExecuteDbDataReader(CommandBehavior.Default);
        }

        public new OleDbDataReader ExecuteReader(CommandBehavior behavior)
        {
            return (OleDbDataReader)ExecuteDbDataReader(behavior);
        }

        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior)
        {
            OleDbConnection open = Require();
            if (open.IsExcel)
            {
                // The provider names a worksheet "Sheet$" in square brackets (or quotes).
                Match match = Regex.Match(commandText, @"^\s*SELECT\s+\*\s+FROM\s+(\[(?<n>[^\]]+)\]|'(?<n>[^']+)'|(?<n>\S+))\s*;?\s*$", RegexOptions.IgnoreCase);
                if (!match.Success) throw new OleDbException("The Excel stand-in reads only SELECT * FROM [Sheet$].");
                DataTable table = open.Excel.Read(match.Groups["n"].Value);
                return new OleDbDataReader(table.CreateDataReader(), behavior, open);
            }
            SqliteCommand command = Sqlite();
            SqliteDataReader reader = Run(() => command.ExecuteReader());
            return new OleDbDataReader(reader, behavior, open);
        }

        private OleDbConnection Require()
        {
            if (connection == null) throw new InvalidOperationException("ExecuteReader: Connection property has not been initialized.");
            connection.RequireOpen();
            return connection;
        }

        /// <summary>The translated statement on the SQLite connection, inside the connection's transaction.</summary>
        private SqliteCommand Sqlite()
        {
            SqliteCommand command = new SqliteCommand(JetSql.Translate(commandText), connection.Sqlite);
            OleDbTransaction current = transaction ?? connection.Transaction;
            if (current != null && current.Sqlite != null) command.Transaction = current.Sqlite;
            for (int i = 0; i < parameters.Count; i++)
            {
                object value = parameters[i].Value ?? DBNull.Value;
                if (value is DateTime) value = JetSql.ToIso((DateTime)value);
                command.Parameters.Add(new SqliteParameter("@p" + i, value));
            }
            return command;
        }

        private static T Run<T>(Func<T> action)
        {
            try
            {
                return action();
            }
            catch (SqliteException ex)
            {
                throw new OleDbException(ex.Message, ex);
            }
        }

        #endregion
    }
}
