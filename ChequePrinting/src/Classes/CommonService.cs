#region "Imports"

using System;
using System.Globalization;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Microsoft.Win32;

#endregion

namespace ChequePrinting.Classes
{
    /// <summary>
    /// Helpers every form uses: messages, lenient number parsing, SQL fragments for the current
    /// database, the encoding of the connection files, registry, strings, files and dialogs.
    /// </summary>
    public partial class CommonService
    {
        #region "Messages"

        public DialogResult J_UserMessage(string strMessage)
        {
            return J_UserMessage(strMessage, MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
        }

        public DialogResult J_UserMessage(string strMessage, MessageBoxIcon Icon)
        {
            return J_UserMessage(strMessage, MessageBoxButtons.OK, Icon, MessageBoxDefaultButton.Button1);
        }

        public DialogResult J_UserMessage(string strMessage, MessageBoxButtons Buttons)
        {
            return J_UserMessage(strMessage, Buttons, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
        }

        public DialogResult J_UserMessage(string strMessage, MessageBoxButtons Buttons, MessageBoxIcon Icon)
        {
            return J_UserMessage(strMessage, Buttons, Icon, MessageBoxDefaultButton.Button1);
        }

        /// <summary>
        /// Message box captioned with the product name.
        /// </summary>
        public DialogResult J_UserMessage(string strMessage, MessageBoxButtons Buttons, MessageBoxIcon Icon, MessageBoxDefaultButton DefaultButton)
        {
            return MessageBox.Show(strMessage, J_Var.J_pProjectName, Buttons, Icon, DefaultButton);
        }

        /// <summary>
        /// Asks whether to save. True when the user declines (the box then gets the focus back).
        /// </summary>
        public bool J_SaveConfirmationMessage(ref TextBox txtFocusBox)
        {
            if (J_UserMessage("Do you want to save the record?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                return false;

            txtFocusBox.Focus();
            return true;
        }

        /// <summary>
        /// Marks the field with the message, shows the message and puts the focus on the field.
        /// Always false, so a validation can return it.
        /// </summary>
        public bool J_RefuseField(ErrorProvider errProvider, Control ctlField, string strMessage)
        {
            errProvider.SetError(ctlField, strMessage);
            J_UserMessage(strMessage);
            ctlField.Select();
            return false;
        }

        #endregion

        #region "Values"

        // Text such as "1,250.00", " 12 " or "" is read leniently: separators are dropped and
        // anything unreadable is 0.
        private double J_ParseNumber(string strValue)
        {
            if (strValue == null) return 0;
            strValue = strValue.Replace(",", "").Trim();
            double dblValue;
            if (double.TryParse(strValue, NumberStyles.Float, CultureInfo.InvariantCulture, out dblValue)) return dblValue;
            return 0;
        }

        public int J_ReturnInt32Value(string strValue)
        {
            return (int)J_ParseNumber(strValue);
        }

        public short J_ReturnInt16Value(string strValue)
        {
            return (short)J_ParseNumber(strValue);
        }

        public long J_ReturnInt64Value(string strValue)
        {
            return (long)J_ParseNumber(strValue);
        }

        public double J_ReturnDoubleValue(string strValue)
        {
            return J_ParseNumber(strValue);
        }

        public double J_ReturnDoubleValue(double dblValue)
        {
            return dblValue;
        }

        public string J_ReturnStringValue(string strValue)
        {
            return strValue == null ? "" : strValue;
        }

        /// <summary>
        /// null, DBNull and blank are 0; anything else is converted to a whole number.
        /// </summary>
        public long J_NullToZero(object objValue)
        {
            if (objValue == null || objValue == DBNull.Value) return 0;
            if (objValue is string) return J_ReturnInt64Value((string)objValue);
            return Convert.ToInt64(objValue, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// The numeric text of the box, "0.00" when it holds no number.
        /// </summary>
        public string J_NumericData(TextBox txtBox)
        {
            string strValue = txtBox.Text.Replace(",", "").Trim();
            if (strValue == "" || strValue == ".") return "0.00";
            return strValue;
        }

        #endregion

        #region "SQL"

        /// <summary>
        /// Delimiter of a date literal for the current database.
        /// </summary>
        public string J_DateOperator()
        {
            return "#";
        }

        /// <summary>
        /// Doubles single quotes for use inside a SQL text literal.
        /// </summary>
        public string J_ReplaceQuote(string strValue)
        {
            if (strValue == null) return "";
            return strValue.Replace("'", "''");
        }

        /// <summary>
        /// A date column rendered as dd/mm/yyyy text.
        /// </summary>
        public string J_SQLDBFormat(string strColumn, J_SQLColFormat ColFormat)
        {
            return "FORMAT(" + strColumn + ",'dd/mm/yyyy')";
        }

        /// <summary>
        /// One conditional expression from rows {condition, -, value, kind}: the first true
        /// condition gives its value, none gives NULL. Kind "T" quotes the value as text, any other
        /// kind puts it in as written (field, expression or number).
        /// </summary>
        public string J_SQLDBFormat(string[,] strCases, J_SQLColFormat ColFormat)
        {
            StringBuilder sbSwitch = new StringBuilder("SWITCH(");
            for (int intRow = 0; intRow < strCases.GetLength(0); intRow++)
            {
                if (intRow > 0) sbSwitch.Append(", ");
                sbSwitch.Append(strCases[intRow, 0]).Append(", ");
                if (strCases[intRow, 3] == "T")
                    sbSwitch.Append("'").Append(J_ReplaceQuote(strCases[intRow, 2])).Append("'");
                else
                    sbSwitch.Append(strCases[intRow, 2]);
            }
            return sbSwitch.Append(")").ToString();
        }

        #endregion

        #region "Encoding"

        /// <summary>
        /// Encoding of names and values in the connection and server files (Base64 of UTF-8).
        /// </summary>
        public string J_Encode(string strValue)
        {
            return Convert.ToBase64String(Encoding.UTF8.GetBytes(strValue == null ? "" : strValue));
        }

        /// <summary>
        /// Inverse of J_Encode.
        /// </summary>
        public string J_Decode(string strValue)
        {
            return Encoding.UTF8.GetString(Convert.FromBase64String(strValue == null ? "" : strValue));
        }

        /// <summary>
        /// For a database shared over the network: a path on a mapped drive ("X:\folder") is turned
        /// into the UNC path of that share, so every machine reaches the same folder.
        /// </summary>
        public string J_ConvertMsAccessDatabasePath(string strPath, J_Colon Colon)
        {
            if (strPath == null || strPath.Length < 2 || strPath[1] != ':') return strPath;

            string strRemote = J_GetRegistryKeyValue("Network\\" + strPath.Substring(0, 1), "RemotePath");
            if (strRemote == "") return strPath;
            return strRemote + strPath.Substring(2);
        }

        #endregion

        #region "Registry"

        /// <summary>
        /// A value under HKEY_CURRENT_USER\strSubKey, "" when the key or the value is missing.
        /// </summary>
        public string J_GetRegistryKeyValue(string strSubKey, string strValueName)
        {
            try
            {
                using (RegistryKey rkKey = Registry.CurrentUser.OpenSubKey(strSubKey))
                {
                    if (rkKey == null) return "";
                    object objValue = rkKey.GetValue(strValueName);
                    return objValue == null ? "" : objValue.ToString();
                }
            }
            catch
            {
                return "";
            }
        }

        public void J_CreateRegistryKey(string strParentKey, string strKeyName)
        {
            using (RegistryKey rkKey = Registry.CurrentUser.CreateSubKey(strParentKey + "\\" + strKeyName))
            {
            }
        }

        public void J_CreateRegistryKey(string strParentKey, string strKeyName, string strValueName, string strValue)
        {
            using (RegistryKey rkKey = Registry.CurrentUser.CreateSubKey(strParentKey + "\\" + strKeyName))
            {
                rkKey.SetValue(strValueName, strValue);
            }
        }

        #endregion

        #region "Strings"

        /// <summary>
        /// strLength characters from the 0-based strStart.
        /// </summary>
        public string J_Mid(string strValue, int intStart, int intLength)
        {
            return strValue.Substring(intStart, intLength);
        }

        public string J_Left(string strValue, int intLength)
        {
            return strValue.Substring(0, intLength);
        }

        public string J_Right(string strValue, int intLength)
        {
            return strValue.Substring(strValue.Length - intLength, intLength);
        }

        #endregion

        #region "Grid"

        /// <summary>
        /// Comma list of column 1 of the rows ticked in the check-box column 0.
        /// </summary>
        public string J_GenerateDataGridViewSelectedId(DataGridView grdGrid)
        {
            string strIds = "";
            foreach (DataGridViewRow dgvRow in grdGrid.Rows)
            {
                if (dgvRow.IsNewRow) continue;
                if (Convert.ToBoolean(dgvRow.Cells[0].Value))
                    strIds = strIds + "," + Convert.ToString(dgvRow.Cells[1].Value);
            }
            if (strIds != "") strIds = J_Mid(strIds, 1, strIds.Length - 1);
            return strIds;
        }

        #endregion

        #region "Files and dialogs"

        public bool J_IsFileExist(string strPath)
        {
            return File.Exists(strPath);
        }

        /// <summary>
        /// True when the file cannot be opened exclusively because another program has it open.
        /// </summary>
        public bool J_IsProcessOpen(string strFilePath)
        {
            try
            {
                using (FileStream fsFile = new FileStream(strFilePath, FileMode.Open, FileAccess.ReadWrite, FileShare.None))
                {
                }
                return false;
            }
            catch (IOException)
            {
                return File.Exists(strFilePath);
            }
            catch (UnauthorizedAccessException)
            {
                return false;
            }
        }

        /// <summary>
        /// The chosen file, "" when the dialog is cancelled.
        /// </summary>
        public string J_OpenFileDialog(string strFilter, string strDefaultFilter, string strTitle)
        {
            using (OpenFileDialog dlgOpen = new OpenFileDialog())
            {
                dlgOpen.Filter = strFilter;
                dlgOpen.DefaultExt = strDefaultFilter;
                dlgOpen.Title = strTitle;
                dlgOpen.CheckFileExists = true;
                if (dlgOpen.ShowDialog() == DialogResult.OK) return dlgOpen.FileName;
                return "";
            }
        }

        public string J_OpenFolderDialog()
        {
            return J_OpenFolderDialog("");
        }

        /// <summary>
        /// The chosen folder, "" when the dialog is cancelled.
        /// </summary>
        public string J_OpenFolderDialog(string strDescription)
        {
            using (FolderBrowserDialog dlgFolder = new FolderBrowserDialog())
            {
                dlgFolder.Description = strDescription;
                if (dlgFolder.ShowDialog() == DialogResult.OK) return dlgFolder.SelectedPath;
                return "";
            }
        }

        public StreamWriter J_ReturnStreamWriter(string strPath)
        {
            return new StreamWriter(strPath, false);
        }

        public void J_WriteLine(ref StreamWriter swWriter, string strLine)
        {
            swWriter.WriteLine(strLine);
        }

        #endregion

        #region "Forms"

        /// <summary>
        /// Shows the form maximised as a child of the MDI window.
        /// </summary>
        public void J_ShowChildForm(Form frmChild, Form frmMdiParent, string strTitle)
        {
            frmChild.MdiParent = frmMdiParent;
            frmChild.Text = strTitle;
            frmChild.WindowState = FormWindowState.Maximized;
            frmChild.Show();
        }

        #endregion
    }
}
