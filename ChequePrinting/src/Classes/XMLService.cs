#region "Imports"

using System;
using System.Collections;
using System.Data;

#endregion

namespace ChequePrinting.Classes
{
    /// <summary>
    /// Writes the small settings files other machines read back with DMLService.J_ConvertXmlToDataSet.
    /// </summary>
    public sealed class XMLService
    {
        private CommonService cmnService = new CommonService();

        /// <summary>
        /// Writes the name/value pairs as one row of one table, names and values encoded with
        /// J_Encode as in the connection file.
        /// </summary>
        public void J_CreateXMLFile(Hashtable htColumnNameValue, string strPath)
        {
            using (DataSet dsXml = new DataSet())
            {
                DataTable dtXml = dsXml.Tables.Add("Table1");
                DataRow drXml = dtXml.NewRow();
                foreach (DictionaryEntry deEntry in htColumnNameValue)
                {
                    string strColumn = cmnService.J_Encode(Convert.ToString(deEntry.Key));
                    dtXml.Columns.Add(strColumn, typeof(string));
                    drXml[strColumn] = cmnService.J_Encode(Convert.ToString(deEntry.Value));
                }
                dtXml.Rows.Add(drXml);
                dsXml.WriteXml(strPath);
            }
        }
    }
}
