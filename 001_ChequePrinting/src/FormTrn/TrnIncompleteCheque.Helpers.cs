namespace ChequePrinting.FormTrn
{
	/// <summary>
	/// Column numbers of TrnIncompleteCheque's detail grid, as setDetailsGridColumns lays them out
	/// (column 0 is the fixed column), and the flag values its SQL compares with.
	/// </summary>
	internal static class TrnCheque
	{
		internal enum iNDColumn : int
		{
			ChequeNumber = 1,
			// The visible "Payee Name" column; column 4 holds the hidden display name.
			PayeeDisplayName = 3,
			ChequeAmount = 5,
			ChequeAmountRE = 6,
			ChequeDate = 7,
			CheckRemarks = 8,
			Status = 9,
			AC_PayeeFlag = 11,
			NewPayee = 12
		}

		/// <summary>
		/// INCOMPLETE_FLAG of TEMP_CHEQUE_PRINT.
		/// </summary>
		internal enum J_IncompleteFlag : int
		{
			No = 0,
			Yes = 1
		}

		/// <summary>
		/// CHEQUE_FLAG of TRN_CHEQUE_BOOK_DETAIL; 0 is a leaf not yet used.
		/// </summary>
		internal enum J_ChequeStatus : int
		{
			NotPrinted = 0
		}
	}
}
