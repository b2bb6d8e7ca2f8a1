#region "Imports"

using System;

#endregion

namespace ChequePrinting.Classes
{
    #region "SQL building"

    /// <summary>
    /// Kind of SQL fragment J_SQLDBFormat builds for the current database.
    /// </summary>
    public enum J_SQLColFormat
    {
        DateFormatDDMMYYYY,
        Case_End
    }

    /// <summary>
    /// DirectQuery: the text passed to J_ReturnNoOfRows is a complete SELECT COUNT(*) statement.
    /// </summary>
    public enum J_QueryType
    {
        DirectQuery
    }

    /// <summary>
    /// YES: the combo box selects its item after J_PopulateComboBox has filled it.
    /// </summary>
    public enum J_ComboBoxSelectedIndex
    {
        YES
    }

    public enum J_SQLOperators
    {
        Zero = 0
    }

    #endregion

    #region "Database and application"

    public enum J_DatabaseType
    {
        MsAccess
    }

    public enum J_ApplicationType
    {
        StandAlone_SingleMachine,
        StandAlone_Network
    }

    /// <summary>
    /// YES: J_ConvertMsAccessDatabasePath turns a drive-letter path into a network path.
    /// </summary>
    public enum J_Colon
    {
        YES
    }

    public enum J_EditionType
    {
        StandardEdition = 0
    }

    public enum J_CountryVersion
    {
        India = 1,
        Other = 2
    }

    #endregion

    #region "Flags"

    public enum J_YesNo
    {
        No = 0,
        Yes = 1
    }

    public enum Yes_No
    {
        No = 0,
        Yes = 1
    }

    public enum J_TriState
    {
        False = 0,
        True = 1
    }

    public enum J_Stack
    {
        No = 0,
        Yes = 1
    }

    public enum J_Excel
    {
        No = 0,
        Yes = 1
    }

    /// <summary>
    /// TRN_EXCEL_STACK_PRINT.CHEQUE_FLAG: NO = still in the queue, YES = already printed.
    /// </summary>
    public enum J_Chkflag
    {
        NO = 0,
        YES = 1
    }

    public enum J_Display_Paisa
    {
        DISP_PAISA_BEFORE
    }

    #endregion

    #region "Cheque flags (TRN_CHEQUE_BOOK_DETAIL.CHEQUE_FLAG)"

    // One code table: 0 available, 1 printed, 2 cancelled, 4 manual entry, 7/8 incomplete,
    // 9/10 manual stand-by, 100 printed through the stand-by queue.

    public enum J_ChequeDetailStatusId
    {
        NotPrinted = 0,
        Issued = 1,
        Cancelled = 2,
        ManualEntry = 4,
        Stopped = 5,
        Duplicate = 6,
        Reprint = 100,
        FloatStatus1 = 100
    }

    /// <summary>
    /// TRN_CHEQUE_BOOK_DETAIL.CHEQUE_FLAG under the names the report and incomplete-cheque code
    /// use; the codes are the same as J_ChequeDetailStatusId's, except CHEQUE_PRINT: the leaf the
    /// incomplete-cheque screen prints stays incomplete (7, 'Incomplete(P)') until updated. A
    /// damaged leaf is kept as cancelled, with its print date as cancellation date.
    /// </summary>
    public enum ChequeFlags
    {
        NOT_PRINTED = 0,
        Normal = 1,
        Auto = 1,
        CHEQUE_PRINT = 7,
        CHEQUE_PRINT_CONFIRM = 1,
        Cancelled = 2,
        DAMAGED = 2,
        CHEQUE_DAMAGED = 2,
        Manual = 4,
        LoadedManual = 4,
        StopPayment = 5,
        StopPaymentLoaded = 6,
        Loaded = 100
    }

    /// <summary>
    /// The CHEQUE_FLAG codes of incomplete leaves, as the incomplete-cheque updation screen names
    /// them: 7/8 incomplete (prepared / manual), 9/10 updated (prepared / manual), the labels
    /// TrnViewPreviousCheques shows for them.
    /// </summary>
    public enum ChequeFlag
    {
        FLAG_INCOMPLETE_CHEQUE = 7,
        MANUAL_ENTRY = 8,
        OUTSTDG_CHEQUE = 9,
        MANUAL_OUTSTDG_CHEQUE = 10
    }

    public enum J_ChequeFlag
    {
        Incomplete = 7,
        Updated = 8
    }

    /// <summary>
    /// Values concatenated into SQL, so they are numbers and not enum names.
    /// </summary>
    public static class J_FieldValue
    {
        public const int ReturnsNothing = 0;
        public const int ChequeBookUnblocked = 0;
        public const int IsTrue = 1;
        public const int ChequeIssued = 1;
        public const int ChequeCancel = 2;
        public const int ChequeStandBy = 4;
        public const int ChequeDynamicStandBy = 10;
        public const int ChequePrintStandBy = 100;
    }

    public class J_Enum_Cheque
    {
        /// <summary>
        /// Values concatenated into SQL, so they are numbers and not enum names.
        /// </summary>
        public static class CHEQUE_FLAG
        {
            public const int AVAILABLE = 0;
            public const int PRINTED = 1;
            public const int CANCELLED = 2;
            public const int MANUAL_PRINT = 4;
            public const int INCOMPLETE = 7;
            public const int INCOMPLETE_ALLOCATION = 8;
            public const int MANUAL_PRINT_CANCEL = 9;
            public const int BATCH_PRINT = 100;
        }
    }

    #endregion

    #region "Reports"

    /// <summary>
    /// Report selector. The names are parsed from menu data with Enum.Parse, so they must not change.
    /// </summary>
    public enum J_Reports
    {
        AccountDetailsList,
        BounceChequeRegister,
        BulkBatchPrintingReport,
        BulkEMIPrintingReport,
        BulkExcelPrintingReport,
        CashBook_Detailed,
        CashBook_FourColumn,
        ChequeBookWiseDetail,
        ChequeBookWiseSummary,
        ChequeClearUnclearReport,
        ChequeIssueRegister,
        ExceptionReport,
        ListBatchSummaryDetail,
        ListOfCancelledCheques,
        ListOfPostDatedCheques,
        ListofIncompleteCheques,
        ListofManualCheques,
        ListofPostdatedCheques,
        LogReport,
        MonthWiseStatus,
        PayeeBatchList,
        PayeeGroupWiseChequeIssueRegister,
        PayeeList,
        PayeeWiseChequeIssueRegister,
        RemarksWiseStatus,
        UnclearedCheque,
        User
    }

    /// <summary>
    /// Report section that holds the header text objects.
    /// </summary>
    public enum J_CrReportSection
    {
        ReportHeaderSection = 2
    }

    public enum J_ActionRptSetText
    {
        Report = 2
    }

    #endregion
}
