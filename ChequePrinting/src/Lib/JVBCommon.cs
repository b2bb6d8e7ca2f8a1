#region "Imports"

using System;
using System.Windows.Forms;

#endregion

namespace JAYA.VB
{
    /// <summary>
    /// Keystroke checks shared by the forms' KeyPress handlers.
    /// </summary>
    public class JVBCommon
    {
        #region "Text box validation"

        /// <summary>
        /// Says whether the key may go into the text box. The format "N,&lt;digits&gt;,&lt;decimals&gt;"
        /// takes a number of at most &lt;digits&gt; digits in all, &lt;decimals&gt; of them after the
        /// point: "N,6,0" takes up to 6 digits, "N,11,2" up to 9 digits, a point and 2 digits.
        /// Control keys (Backspace, Enter, …) always pass. The key is judged on the text it would
        /// leave, so it replaces the selection. A false result makes the caller drop the key.
        /// </summary>
        /// <example><b>gTextBoxValidation(Convert.ToInt32(e.KeyChar), "N,11,2", txtAmount, "")</b></example>
        public bool gTextBoxValidation(int keyAscii, string format, TextBox textBox, string extra)
        {
            if (keyAscii < 32)
                return true;

            string[] arrFormat = format.Split(',');
            if (arrFormat[0].Trim().ToUpper() != "N")
                return true;
            int intDigits = Convert.ToInt32(arrFormat[1]);
            int intDecimals = Convert.ToInt32(arrFormat[2]);

            char chrKey = (char)keyAscii;
            if (!char.IsDigit(chrKey) && !(chrKey == '.' && intDecimals > 0))
                return false;

            string strText = textBox.Text.Remove(textBox.SelectionStart, textBox.SelectionLength)
                                         .Insert(textBox.SelectionStart, chrKey.ToString());
            string[] arrParts = strText.Split('.');
            if (arrParts.Length > 2)
                return false;
            if (arrParts[0].Length > intDigits - intDecimals)
                return false;
            return arrParts.Length == 1 || arrParts[1].Length <= intDecimals;
        }

        #endregion
    }
}

namespace ZALVINOR.VB
{
    /// <summary>
    /// The same checks under the library's other name.
    /// </summary>
    public class JVBCommon : JAYA.VB.JVBCommon
    {
    }
}
