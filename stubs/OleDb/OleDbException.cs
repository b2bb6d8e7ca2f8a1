// Stand-in for System.Data.OleDb.OleDbException: what the Jet and Excel stand-ins throw on a failed statement.
using System;
using System.Data.Common;

namespace System.Data.OleDb
{
    [Serializable]
    public sealed class OleDbException : DbException
    {
        internal OleDbException(string message) : base(message)
        {
        }

        internal OleDbException(string message, Exception inner) : base(message, inner)
        {
        }
    }
}
