#region "Imports"

using System;
using System.Globalization;
using System.Windows.Forms;

#endregion

namespace ChequePrinting.Classes
{
    /// <summary>
    /// Dates as the screens type them (dd/MM/yyyy) and as the SQL needs them (MM/dd/yyyy between
    /// the database's date delimiters).
    /// </summary>
    public class DateService
    {
        #region "Validation"

        /// <summary>
        /// True for a complete, real dd/MM/yyyy date; the empty mask "  /  /" and partial text are not.
        /// </summary>
        public bool J_IsDateValid(string strDate)
        {
            DateTime dtDate;
            return J_TryParse(strDate, out dtDate);
        }

        public bool J_IsDateValid(MaskedTextBox mskDate)
        {
            return J_IsDateValid(mskDate.Text);
        }

        private bool J_TryParse(string strDate, out DateTime dtDate)
        {
            dtDate = DateTime.MinValue;
            if (strDate == null) return false;
            return DateTime.TryParseExact(strDate.Trim(), "dd/MM/yyyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out dtDate);
        }

        #endregion

        #region "Conversion"

        /// <summary>
        /// dd/MM/yyyy text re-ordered as MM/dd/yyyy for a SQL date literal; "" when it is not a date.
        /// </summary>
        public string J_ConvertMMddyyyy(string strDate)
        {
            DateTime dtDate;
            if (!J_TryParse(strDate, out dtDate)) return "";
            return dtDate.ToString("MM/dd/yyyy", CultureInfo.InvariantCulture);
        }

        public string J_ConvertMMddyyyy(MaskedTextBox mskDate)
        {
            return J_ConvertMMddyyyy(mskDate.Text);
        }

        /// <summary>
        /// dd/MM/yyyy text as the number yyyymmdd, so dates compare as numbers; 0 when it is not a date.
        /// </summary>
        public int J_ConvertToIntYYYYMMDD(string strDate)
        {
            DateTime dtDate;
            if (!J_TryParse(strDate, out dtDate)) return 0;
            return dtDate.Year * 10000 + dtDate.Month * 100 + dtDate.Day;
        }

        /// <summary>
        /// dd/MM/yyyy text as a DateTime; DateTime.MinValue when it is not a date.
        /// </summary>
        public DateTime J_ConvertddMMyyyy(string strDate)
        {
            DateTime dtDate;
            J_TryParse(strDate, out dtDate);
            return dtDate;
        }

        /// <summary>
        /// The date for a SQL date literal. The caller puts it between the date delimiters, which
        /// the database reads month first, so it is written MM/dd/yyyy.
        /// </summary>
        public string J_ConvertToDDMMYYYYFormat(DateTime dtDate)
        {
            return dtDate.ToString("MM/dd/yyyy", CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Today's date for a SQL date literal (month first, as above).
        /// </summary>
        public string GetServerDateDDMMYYYY
        {
            get { return J_ConvertToDDMMYYYYFormat(DateTime.Today); }
        }

        #endregion
    }
}
