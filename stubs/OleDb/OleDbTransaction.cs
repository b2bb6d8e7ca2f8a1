// Stand-in for System.Data.OleDb.OleDbTransaction: a SQLite transaction on the Jet stand-in connection.
using System;
using System.Data.Common;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public sealed class OleDbTransaction : DbTransaction
    {
        private OleDbConnection connection;
        private SqliteTransaction sqlite;

        internal OleDbTransaction(OleDbConnection connection, SqliteTransaction sqlite)
        {
            this.connection = connection;
            this.sqlite = sqlite;
        }

        internal SqliteTransaction Sqlite { get { return sqlite; } }

        public new OleDbConnection Connection { get { return connection; } }

        protected override DbConnection DbConnection { get { return connection; } }

        /// <summary>
        /// Always ReadCommitted in this stub, while the real transaction reports the level it was
        /// begun with.
        /// </summary>
        public override IsolationLevel IsolationLevel { get { return IsolationLevel.ReadCommitted; } }

        public override void Commit()
        {
            if (sqlite == null) throw new InvalidOperationException("This OleDbTransaction has completed; it is no longer usable.");
            try
            {
                sqlite.Commit();
            }
            catch (SqliteException ex)
            {
                throw new OleDbException(ex.Message, ex);
            }
            Finish();
        }

        public override void Rollback()
        {
            if (sqlite == null) throw new InvalidOperationException("This OleDbTransaction has completed; it is no longer usable.");
            sqlite.Rollback();
            Finish();
        }

        private void Finish()
        {
            sqlite.Dispose();
            sqlite = null;
            if (connection != null && connection.Transaction == this) connection.Transaction = null;
            connection = null;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && sqlite != null) Rollback();
            base.Dispose(disposing);
        }
    }
}
