// Stand-in for System.Data.OleDb.OleDbDataReader: passes the SQLite (or Excel) rows on; a date
// column gives DateTime as Jet does, read from its ISO text (or the d/M/yyyy text Jet also accepts),
// and an expression column has one type for all its rows, as in Jet.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.Common;
using System.Globalization;

namespace System.Data.OleDb
{
    public sealed class OleDbDataReader : DbDataReader
    {
        private DbDataReader inner;
        private readonly CommandBehavior behavior;
        private readonly OleDbConnection connection;

        internal OleDbDataReader(DbDataReader inner, CommandBehavior behavior, OleDbConnection connection)
        {
            this.inner = inner;
            this.behavior = behavior;
            this.connection = connection;
            // Where a column has no declared type, every row is read here before the caller's
            // first Read; the real reader fetches rows only as Read is called.
            if (!(inner is DataTableReader)) OneTypePerExpressionColumn();
        }

        /// <summary>
        /// SQLite types an expression column (a CASE, a literal, a sum; it has no declared type) by
        /// each row's value. Where there is one, the rows are read here and such a column takes the
        /// type that holds all its values: whole numbers, else numbers, else text.
        /// </summary>
        private void OneTypePerExpressionColumn()
        {
            List<int> expressions = new List<int>();
            for (int i = 0; i < inner.FieldCount; i++)
                if (inner.GetDataTypeName(i) == "") expressions.Add(i);
            if (expressions.Count == 0) return;

            Type[] types = new Type[inner.FieldCount];
            for (int i = 0; i < types.Length; i++) types[i] = inner.GetFieldType(i);
            List<object[]> rows = new List<object[]>();
            while (inner.Read())
            {
                object[] values = new object[inner.FieldCount];
                GetValues(values);
                rows.Add(values);
            }
            DataTable table = new DataTable { Locale = CultureInfo.InvariantCulture };
            for (int i = 0; i < inner.FieldCount; i++)
            {
                Type type = types[i];
                if (expressions.Contains(i) && rows.Exists(row => row[i] != DBNull.Value))
                    type = rows.TrueForAll(row => row[i] is long || row[i] == DBNull.Value) ? typeof(long)
                         : rows.TrueForAll(row => row[i] is long || row[i] is double || row[i] == DBNull.Value) ? typeof(double)
                         : typeof(string);
                string name = inner.GetName(i);
                while (table.Columns.Contains(name)) name += "1";
                table.Columns.Add(name, type);
            }
            foreach (object[] values in rows)
                table.Rows.Add(values);
            inner.Close();
            inner = table.CreateDataReader();
        }

        public override object GetValue(int ordinal)
        {
            if (inner.GetFieldType(ordinal) == typeof(DateTime) && !(inner is DataTableReader))
            {
                if (inner.IsDBNull(ordinal)) return DBNull.Value;
                DateTime date;
                if (JetFunctions.TryDate(inner.GetString(ordinal), out date)) return date;
                throw new OleDbException("The value '" + inner.GetString(ordinal) + "' of column " + inner.GetName(ordinal) + " is not a date.");
            }
            return inner.GetValue(ordinal);
        }

        public override int GetValues(object[] values)
        {
            int count = Math.Min(values.Length, FieldCount);
            for (int i = 0; i < count; i++) values[i] = GetValue(i);
            return count;
        }

        /// <summary>
        /// These getters convert whatever the column holds, so GetInt32 on the text "42" gives 42;
        /// the real reader's typed getters throw InvalidCastException when the column is not of
        /// that type.
        /// </summary>
        public override DateTime GetDateTime(int ordinal) { return Convert.ToDateTime(GetValue(ordinal), CultureInfo.InvariantCulture); }
        public override object this[int ordinal] { get { return GetValue(ordinal); } }
        public override object this[string name] { get { return GetValue(GetOrdinal(name)); } }
        public override bool GetBoolean(int ordinal) { return Convert.ToBoolean(GetValue(ordinal)); }
        public override byte GetByte(int ordinal) { return Convert.ToByte(GetValue(ordinal)); }
        public override long GetBytes(int ordinal, long dataOffset, byte[] buffer, int bufferOffset, int length) { return inner.GetBytes(ordinal, dataOffset, buffer, bufferOffset, length); }
        public override char GetChar(int ordinal) { return Convert.ToChar(GetValue(ordinal)); }
        public override long GetChars(int ordinal, long dataOffset, char[] buffer, int bufferOffset, int length) { return inner.GetChars(ordinal, dataOffset, buffer, bufferOffset, length); }
        /// <summary>
        /// Gives the SQLite declared type, or the .NET type name once rows are buffered, rather
        /// than the DBTYPE_ names the real reader returns.
        /// </summary>
        public override string GetDataTypeName(int ordinal) { return inner.GetDataTypeName(ordinal); }
        public override decimal GetDecimal(int ordinal) { return Convert.ToDecimal(GetValue(ordinal), CultureInfo.InvariantCulture); }
        public override double GetDouble(int ordinal) { return Convert.ToDouble(GetValue(ordinal), CultureInfo.InvariantCulture); }
        public override Type GetFieldType(int ordinal) { return inner.GetFieldType(ordinal); }
        public override float GetFloat(int ordinal) { return Convert.ToSingle(GetValue(ordinal), CultureInfo.InvariantCulture); }
        public override Guid GetGuid(int ordinal) { return inner.GetGuid(ordinal); }
        public override short GetInt16(int ordinal) { return Convert.ToInt16(GetValue(ordinal), CultureInfo.InvariantCulture); }
        public override int GetInt32(int ordinal) { return Convert.ToInt32(GetValue(ordinal), CultureInfo.InvariantCulture); }
        public override long GetInt64(int ordinal) { return Convert.ToInt64(GetValue(ordinal), CultureInfo.InvariantCulture); }
        public override string GetName(int ordinal) { return inner.GetName(ordinal); }
        public override int GetOrdinal(string name) { return inner.GetOrdinal(name); }
        public override string GetString(int ordinal) { return Convert.ToString(GetValue(ordinal), CultureInfo.InvariantCulture); }
        public override bool IsDBNull(int ordinal) { return inner.IsDBNull(ordinal); }
        public override int FieldCount { get { return inner.FieldCount; } }
        public override bool HasRows { get { return inner.HasRows; } }
        public override bool IsClosed { get { return inner.IsClosed; } }
        public override int RecordsAffected { get { return inner.RecordsAffected; } }
        public override int Depth { get { return inner.Depth; } }
        public override bool NextResult() { return inner.NextResult(); }
        public override bool Read() { return inner.Read(); }
        /// <summary>
        /// The SQLite reader reports the base tables' keys and NOT NULL flags even for the columns
        /// of an outer join, which DataTable.Load would then enforce; a result set is read as free
        /// rows, as Jet's are.
        /// </summary>
        public override DataTable GetSchemaTable()
        {
            DataTable schema = inner.GetSchemaTable();
            foreach (DataRow row in schema.Rows)
                foreach (string column in new[] { "IsKey", "IsUnique", "AllowDBNull" })
                    if (schema.Columns.Contains(column))
                        row[column] = column == "AllowDBNull";
            return schema;
        }
        public override IEnumerator GetEnumerator() { return new DbEnumerator(this, (behavior & CommandBehavior.CloseConnection) != 0); }

        public override void Close()
        {
            inner.Close();
            if ((behavior & CommandBehavior.CloseConnection) != 0 && connection != null) connection.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) Close();
            base.Dispose(disposing);
        }
    }
}
