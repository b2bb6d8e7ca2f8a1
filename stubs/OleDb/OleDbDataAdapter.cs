// Stand-in for System.Data.OleDb.OleDbDataAdapter: DbDataAdapter over the stand-in OleDbCommand.
using System;
using System.Data.Common;

namespace System.Data.OleDb
{
    /// <summary>
    /// Declares no RowUpdating or RowUpdated events, which the real OleDbDataAdapter raises for
    /// each row during Update.
    /// </summary>
    public sealed class OleDbDataAdapter : DbDataAdapter, IDbDataAdapter
    {
        public OleDbDataAdapter()
        {
        }

        public OleDbDataAdapter(OleDbCommand selectCommand)
        {
            SelectCommand = selectCommand;
        }

        public OleDbDataAdapter(string selectCommandText, OleDbConnection selectConnection)
        {
            SelectCommand = new OleDbCommand(selectCommandText, selectConnection);
        }

        public OleDbDataAdapter(string selectCommandText, string selectConnectionString)
        {
            SelectCommand = new OleDbCommand(selectCommandText, new OleDbConnection(selectConnectionString));
        }

        public new OleDbCommand SelectCommand { get; set; }

        public new OleDbCommand InsertCommand { get; set; }

        public new OleDbCommand UpdateCommand { get; set; }

        public new OleDbCommand DeleteCommand { get; set; }

        IDbCommand IDbDataAdapter.SelectCommand
        {
            get { return SelectCommand; }
            set { SelectCommand = (OleDbCommand)value; }
        }

        IDbCommand IDbDataAdapter.InsertCommand
        {
            get { return InsertCommand; }
            set { InsertCommand = (OleDbCommand)value; }
        }

        IDbCommand IDbDataAdapter.UpdateCommand
        {
            get { return UpdateCommand; }
            set { UpdateCommand = (OleDbCommand)value; }
        }

        IDbCommand IDbDataAdapter.DeleteCommand
        {
            get { return DeleteCommand; }
            set { DeleteCommand = (OleDbCommand)value; }
        }
    }
}
