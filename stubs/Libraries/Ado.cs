// Stand-in for Microsoft ADO 2.x interop (ADODB, ADOX, msdatasrc): a read-only recordset over a DataTable that
// the flex grid takes as its DataSource. ADOX is only imported by the code, so it holds nothing of use.

using System;
using System.Data;

namespace ADODB
{
    public interface _Recordset
    {
        int RecordCount { get; }
        void Close();
    }

    /// <summary>
    /// A recordset holding the rows of a query. It is also a data source for the flex grid.
    /// </summary>
    public class Recordset : _Recordset, msdatasrc.DataSource
    {
        private DataTable mTable;

        public Recordset(DataTable table)
        {
            mTable = table;
        }

        public int RecordCount
        {
            get { return Table.Rows.Count; }
        }

        public void Close()
        {
            Table.Dispose();
            mTable = null;
        }

        /// <summary>
        /// The rows; reading a closed recordset throws, as ADO does.
        /// </summary>
        internal DataTable Table
        {
            get
            {
                if (mTable == null)
                    throw new InvalidOperationException("Operation is not allowed when the object is closed.");
                return mTable;
            }
        }
    }
}

namespace msdatasrc
{
    public interface DataSource
    {
    }
}

namespace ADOX
{
    internal static class NamespacePlaceholder
    {
    }
}
