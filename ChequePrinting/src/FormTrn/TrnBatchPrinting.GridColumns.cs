/*
 * Declares two private enums of consecutive integers starting at 1, visible to every part of this
 * partial form class.
 */
using System.Windows.Forms;
using System.Web;
using JAYA.Variables;
using JAYA.DataProviders;
using JAYA.Structures;
using JAYA.Modules;
using ADODB;


using Excel = Microsoft.Office.Interop.Excel;
using Microsoft.VisualBasic;
using System.Runtime.CompilerServices;
using static System.Windows.Forms.VisualStyles.VisualStyleElement;

using System.Security.Policy;

using CrystalDecisions.Shared;


using DGControl;


namespace ChequePrinting.FormTrn
{
    public partial class TrnBatchPrinting : System.Windows.Forms.Form
    {
        #region "FORM CODES"
        /// <summary>
        /// Each member after CHEQUE_NO takes the next integer, so PAYEE_ID is 3 and NEW_PAYEE is
        /// 11; inserting a member shifts every later value.
        /// </summary>
        private enum enmBulkPrinting
        {
            CHEQUE_NO = 1,
            STACK_ID,
            PAYEE_ID,
            PAYEE_NAME,
            CHEQUE_AMOUNT,
            CHEQUE_DATE,
            CHEQUE_REMARKS,
            CHECK_FLAG,
            CHEQUE_PRINT_DATE,
            PAYEE_STATUS,
            NEW_PAYEE,
        }

        /// <summary>
        /// Also starts at 1, giving PAYEE_NAME 2 and DELETE 5.
        /// </summary>
        private enum enmLoadBatch
        {
            STACK_ID = 1,
            PAYEE_NAME,
            CHEQUE_AMOUNT,
            STATUS,
            DELETE
        }

        #endregion
    }
}
