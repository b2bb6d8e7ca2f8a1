// Stand-in for the Jet expression functions the program's SQL calls (FORMAT, CSTR, CCUR, VAL, LEN,
// ISNUMERIC, ISDATE, UCASE, SWITCH), registered as SQLite functions for the System.Data.OleDb stand-in.
// Jet's True is -1. Dates arrive as ISO text (see JetSql).
using System;
using System.Globalization;
using System.Text;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    internal static class JetFunctions
    {
        private static bool registered;

        /// <summary>Registers the functions with SQLite once, before the first connection opens.</summary>
        public static void Register()
        {
            if (registered) return;
            registered = true;
            foreach (Type type in new[] { typeof(JetFormat), typeof(JetCStr), typeof(JetCCur), typeof(JetVal), typeof(JetLen),
                                          typeof(JetIsNumeric), typeof(JetIsDate), typeof(JetUCase), typeof(JetSwitch) })
                SqliteFunction.RegisterFunction(type);
        }

        #region Conversions

        internal static bool IsNull(object value)
        {
            return value == null || value is DBNull;
        }

        internal static string Text(object value)
        {
            if (IsNull(value)) return null;
            if (value is double) return ((double)value).ToString("R", CultureInfo.InvariantCulture);
            if (value is byte[]) return Encoding.UTF8.GetString((byte[])value);
            return Convert.ToString(value, CultureInfo.InvariantCulture);
        }

        internal static bool TryNumber(object value, out double number)
        {
            number = 0;
            if (IsNull(value)) return false;
            if (value is long || value is int || value is double || value is decimal) { number = Convert.ToDouble(value, CultureInfo.InvariantCulture); return true; }
            string text = Text(value).Trim();
            if (text.Length == 0) return false;
            return double.TryParse(text, NumberStyles.Number | NumberStyles.AllowCurrencySymbol | NumberStyles.AllowExponent, CultureInfo.InvariantCulture, out number);
        }

        /// <summary>A stored ISO date, or text the way the program types dates (dd/MM/yyyy), or any invariant form.</summary>
        internal static bool TryDate(object value, out DateTime date)
        {
            date = DateTime.MinValue;
            if (IsNull(value)) return false;
            if (value is DateTime) { date = (DateTime)value; return true; }
            if (!(value is string)) return false;
            string text = ((string)value).Trim();
            string[] formats = { "yyyy-MM-dd", "yyyy-MM-dd HH:mm:ss", "yyyy-MM-dd HH:mm:ss.FFFFFFF", "yyyy-MM-ddTHH:mm:ss",
                                 "d/M/yyyy", "d/M/yyyy H:m:s", "d-M-yyyy", "d.M.yyyy", "d/M/yy" };
            return DateTime.TryParseExact(text, formats, CultureInfo.InvariantCulture, DateTimeStyles.None, out date)
                   || DateTime.TryParse(text, CultureInfo.InvariantCulture, DateTimeStyles.None, out date);
        }

        #endregion
    }

    /// <summary>FORMAT(value, pattern): numbers with 0 # , . patterns; dates with d m y h n s patterns.</summary>
    [SqliteFunction(Name = "FORMAT", Arguments = 2, FuncType = FunctionType.Scalar)]
    internal class JetFormat : SqliteFunction
    {
        public override object Invoke(object[] args)
        {
            object value = args[0];
            if (JetFunctions.IsNull(value)) return DBNull.Value;
            string pattern = JetFunctions.Text(args[1]) ?? "";
            bool datePattern = pattern.IndexOfAny("dmyhnsDMYHNS".ToCharArray()) >= 0 && pattern.IndexOfAny("0#".ToCharArray()) < 0;

            if (datePattern)
            {
                DateTime date;
                if (!JetFunctions.TryDate(value, out date)) return JetFunctions.Text(value);
                // A date written the way the SQL writes date literals stands for a date value (Jet turns
                // it back into one when it is stored or compared), so it gives the stored form.
                if (string.Equals(pattern, "mm/dd/yyyy", StringComparison.OrdinalIgnoreCase)) return JetSql.ToIso(date.Date);
                return date.ToString(DatePattern(pattern), CultureInfo.InvariantCulture);
            }

            double number;
            if (!JetFunctions.TryNumber(value, out number)) return JetFunctions.Text(value);
            return number.ToString(pattern, CultureInfo.InvariantCulture);
        }

        /// <summary>Jet date pattern → .NET: mm is the month, or minutes after h; nn is minutes.</summary>
        private static string DatePattern(string pattern)
        {
            StringBuilder result = new StringBuilder();
            bool afterHour = false;
            for (int i = 0; i < pattern.Length; i++)
            {
                char c = char.ToLowerInvariant(pattern[i]);
                int run = 1;
                while (i + run < pattern.Length && char.ToLowerInvariant(pattern[i + run]) == c) run++;
                string part = pattern.Substring(i, run);
                switch (c)
                {
                    case 'd': result.Append(new string('d', run)); break;
                    case 'y': result.Append(new string('y', run)); break;
                    case 'h': result.Append(new string('H', run)); afterHour = true; break;
                    case 'n': result.Append(new string('m', run)); break;
                    case 's': result.Append(new string('s', run)); break;
                    case 'm': result.Append(new string(afterHour ? 'm' : 'M', run)); afterHour = false; break;
                    default: result.Append("'").Append(part).Append("'"); break;
                }
                i += run - 1;
            }
            return result.ToString();
        }
    }

    /// <summary>CSTR(value): the value as text; whole numbers without decimals.</summary>
    [SqliteFunction(Name = "CSTR", Arguments = 1, FuncType = FunctionType.Scalar)]
    internal class JetCStr : SqliteFunction
    {
        public override object Invoke(object[] args)
        {
            if (JetFunctions.IsNull(args[0])) return DBNull.Value;
            return JetFunctions.Text(args[0]);
        }
    }

    /// <summary>CCUR(value): the number rounded to four decimals (Jet Currency).</summary>
    [SqliteFunction(Name = "CCUR", Arguments = 1, FuncType = FunctionType.Scalar)]
    internal class JetCCur : SqliteFunction
    {
        public override object Invoke(object[] args)
        {
            double number;
            if (!JetFunctions.TryNumber(args[0], out number)) return DBNull.Value;
            return Math.Round(number, 4, MidpointRounding.AwayFromZero);
        }
    }

    /// <summary>VAL(text): the number at the start of the text, spaces skipped; 0 when there is none.</summary>
    [SqliteFunction(Name = "VAL", Arguments = 1, FuncType = FunctionType.Scalar)]
    internal class JetVal : SqliteFunction
    {
        public override object Invoke(object[] args)
        {
            string text = (JetFunctions.Text(args[0]) ?? "").Replace(" ", "").Replace("\t", "");
            int end = 0;
            if (end < text.Length && (text[end] == '-' || text[end] == '+')) end++;
            bool point = false;
            while (end < text.Length && (char.IsDigit(text[end]) || (text[end] == '.' && !point)))
            {
                if (text[end] == '.') point = true;
                end++;
            }
            double number;
            return double.TryParse(text.Substring(0, end), NumberStyles.Float, CultureInfo.InvariantCulture, out number) ? number : 0.0;
        }
    }

    /// <summary>LEN(value): the number of characters.</summary>
    [SqliteFunction(Name = "LEN", Arguments = 1, FuncType = FunctionType.Scalar)]
    internal class JetLen : SqliteFunction
    {
        public override object Invoke(object[] args)
        {
            if (JetFunctions.IsNull(args[0])) return DBNull.Value;
            return (long)JetFunctions.Text(args[0]).Length;
        }
    }

    /// <summary>ISNUMERIC(value): -1 when the value reads as a number, else 0.</summary>
    [SqliteFunction(Name = "ISNUMERIC", Arguments = 1, FuncType = FunctionType.Scalar)]
    internal class JetIsNumeric : SqliteFunction
    {
        public override object Invoke(object[] args)
        {
            double number;
            return JetFunctions.TryNumber(args[0], out number) ? -1L : 0L;
        }
    }

    /// <summary>ISDATE(value): -1 when the value reads as a date, else 0.</summary>
    [SqliteFunction(Name = "ISDATE", Arguments = 1, FuncType = FunctionType.Scalar)]
    internal class JetIsDate : SqliteFunction
    {
        public override object Invoke(object[] args)
        {
            DateTime date;
            return JetFunctions.TryDate(args[0], out date) ? -1L : 0L;
        }
    }

    /// <summary>UCASE(text): upper case.</summary>
    [SqliteFunction(Name = "UCASE", Arguments = 1, FuncType = FunctionType.Scalar)]
    internal class JetUCase : SqliteFunction
    {
        public override object Invoke(object[] args)
        {
            if (JetFunctions.IsNull(args[0])) return DBNull.Value;
            return JetFunctions.Text(args[0]).ToUpperInvariant();
        }
    }

    /// <summary>SWITCH(condition1, value1, …): the value after the first true condition; Null when none is.</summary>
    [SqliteFunction(Name = "SWITCH", Arguments = -1, FuncType = FunctionType.Scalar)]
    internal class JetSwitch : SqliteFunction
    {
        public override object Invoke(object[] args)
        {
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                double condition;
                if (JetFunctions.TryNumber(args[i], out condition) && condition != 0) return args[i + 1];
            }
            return DBNull.Value;
        }
    }
}
