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

	public partial class TrnIncompleteCheque : global::ChequePrinting.FormGen.GenForm
	{
		#region Print Preview and Previous Cheques

		/// <summary>
		/// Puts the leaves filled in the grid (any of date, payee, amount or Not Above amount, as
		/// Print Mode stages them) into the preview table and shows them on the cheque design of the
		/// chosen book.
		/// </summary>
		private void btnPrintPreview_Click(object sender, System.EventArgs e)
		{
			cmnService.J_ShowChequePrintPreview(flxgrdDetails, cmbStartingChequeNo, 1, 3, 4, 5, 6, 7, 11, true);
		}

		/// <summary>
		/// Lists the last cheques issued from the chosen account.
		/// </summary>
		private void lnkPreviouslyPrintedCheques_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			cmnService.J_ShowPreviousCheques(cmbAccount);
		}

		#endregion

		#region Grid editors

		/// <summary>
		/// The grid editors write back to their cell as they change, as TrnPrintCheque's do; the
		/// flags are raised while setTextBoxInGrid loads them. The payee is written on Enter
		/// instead; as it is typed, the matching payees are listed under the cell, as
		/// TrnPrintCheque lists them. A partial number shows as 0.00.
		/// </summary>
		private void txtSetGridText_TextChanged(object sender, System.EventArgs e)
		{
			if (blnTextBox)
				return;
			if (flxgrdDetails.Col == (int)TrnCheque.iNDColumn.PayeeDisplayName)
			{
				strCursorPosition = "PAYEE_NAME";
				cmnService.J_ShowPayeeHelp(lstHelp, txtSetGridText, "TEMP_PAYEE");
			}
			else if (flxgrdDetails.Col == (int)TrnCheque.iNDColumn.CheckRemarks)
				flxgrdDetails.set_TextMatrix(intTempGridPosition, flxgrdDetails.Col, txtSetGridText.Text);
			else
			{
				string strAmount = txtSetGridText.Text;
				flxgrdDetails.set_TextMatrix(intTempGridPosition, flxgrdDetails.Col, (strAmount == "" || strAmount == "-" || strAmount == "." || strAmount == "-.") ? "0.00" : strAmount);
				NumberFormatDetail(flxgrdDetails);
			}
		}

		private void txtSetGridText_Leave(object sender, System.EventArgs e)
		{
			txtSetGridText.Visible = false;
		}

		private void mskChequeDate_TextChanged(object sender, System.EventArgs e)
		{
			if (!blnMaskEditBox)
				flxgrdDetails.set_TextMatrix(intTempGridPosition, flxgrdDetails.Col, mskChequeDate.Text);
		}

		private void mskChequeDate_Leave(object sender, System.EventArgs e)
		{
			mskChequeDate.Visible = false;
		}

		private void chkAccountPayee_CheckedChanged(object sender, System.EventArgs e)
		{
			if (!blnChecked)
				flxgrdDetails.set_TextMatrix(intTempGridPosition, flxgrdDetails.Col, chkAccountPayee.Checked ? "√" : "");
		}

		private void chkAccountPayee_Leave(object sender, System.EventArgs e)
		{
			chkAccountPayee.Visible = false;
		}

		/// <summary>
		/// A status ending in " (All)" is given to every row.
		/// </summary>
		private void cmbConfirm_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (blnChecked)
				return;
			if (cmbConfirm.Text.EndsWith(" (All)"))
				for (int i = 1; i <= flxgrdDetails.Rows - 1; i++)
					flxgrdDetails.set_TextMatrix(i, flxgrdDetails.Col, cmbConfirm.Text.Replace(" (All)", ""));
			else
				flxgrdDetails.set_TextMatrix(intTempGridPosition, flxgrdDetails.Col, cmbConfirm.Text);
			CalculateFooterInformation();
		}

		private void cmbConfirm_Leave(object sender, System.EventArgs e)
		{
			cmbConfirm.Visible = false;
		}

		#endregion
	}
}
