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
		/// Print Mode stages them) into the preview table, ids 1, 2, ... in grid order, and shows
		/// them on the cheque design of the chosen book.
		/// </summary>
		private void btnPrintPreview_Click(object sender, System.EventArgs e)
		{
			try
			{
				if (cmbStartingChequeNo.SelectedIndex <= 0)
				{
					cmnService.J_UserMessage("Cheque Book ID - cannot be blank");
					return;
				}
				global::ChequePrinting.Classes.CP.T_pCHEQUE_HEADER_ID = Microsoft.VisualBasic.Compatibility.VB6.Support.GetItemData(cmbStartingChequeNo, cmbStartingChequeNo.SelectedIndex);
				global::ChequePrinting.Classes.CP.T_pFromIncompleteChequesModule = true;

				if (dmlService.J_pCommand == null) return;

				global::ChequePrinting.Classes.CP.T_pCHEQUE_DESIGN_ID = cmnService.J_ReturnInt64Value(System.Convert.ToString(dmlService.J_ExecSqlReturnScalarParameters("SELECT CHEQUE_DESIGN_ID FROM TRN_CHEQUE_BOOK_HEADER WHERE CHEQUE_HEADER_ID = ?", global::ChequePrinting.Classes.CP.T_pCHEQUE_HEADER_ID)));

				if (!dmlService.J_ExecSql("DELETE FROM " + global::ChequePrinting.Classes.CP.T_ptblTMP_CHEQUE_PRINT_PREVIEW)) return;

				int intPreviewId = 0;
				for (int i = 1; i <= flxgrdDetails.Rows - 1; i++)
				{
					string strPayee = flxgrdDetails.get_TextMatrix(i, 4).Trim() == "" ? flxgrdDetails.get_TextMatrix(i, 3).Trim() : flxgrdDetails.get_TextMatrix(i, 4).Trim();
					double dblAmount = cmnService.J_ReturnDoubleValue(flxgrdDetails.get_TextMatrix(i, 5));
					double dblNotAboveAmount = cmnService.J_ReturnDoubleValue(flxgrdDetails.get_TextMatrix(i, 6));
					bool blnDate = dtService.J_IsDateValid(flxgrdDetails.get_TextMatrix(i, 7));
					if (!blnDate && strPayee == "" && dblAmount <= 0 && dblNotAboveAmount <= 0)
						continue;

					string strAmountWords = "";
					if (dblAmount > 0)
					{
						if (global::ChequePrinting.Classes.CP.T_pCountryVersionType == 1)
							strAmountWords = this.ChequePrinting.J_Inwords(dblAmount, global::ChequePrinting.Classes.J_Display_Paisa.DISP_PAISA_BEFORE).ToUpper();
						else if (global::ChequePrinting.Classes.CP.T_pCountryVersionType == 2)
							strAmountWords = this.ChequePrinting.AmountInwordsInternational(dblAmount, global::ChequePrinting.Classes.CP.T_pCurrencyBeforeAfter).ToUpper();
					}
					if (dblNotAboveAmount == 0 && dblAmount > 0)
						dblNotAboveAmount = System.Math.Ceiling(dblAmount);

					intPreviewId = intPreviewId + 1;
					if (!dmlService.J_ExecSqlParameters("INSERT INTO " + global::ChequePrinting.Classes.CP.T_ptblTMP_CHEQUE_PRINT_PREVIEW + " (CHEQUE_PRINT_PREVIEW_ID, CHEQUE_NO, CHEQUE_DATE, PAYEE, CHEQUE_AMOUNT, CHEQUE_AMOUNT_INWORDS, AC_PAYEE, NOT_OVER_AMOUNT) VALUES (?, ?, ?, ?, ?, ?, ?, ?)",
						intPreviewId, cmnService.J_ReturnInt32Value(flxgrdDetails.get_TextMatrix(i, 1)), blnDate ? (object)dtService.J_ConvertddMMyyyy(flxgrdDetails.get_TextMatrix(i, 7)) : System.DBNull.Value, strPayee,
						dblAmount, strAmountWords, flxgrdDetails.get_TextMatrix(i, 11) == "" ? 0 : 1, dblNotAboveAmount))
						return;
				}

				if (intPreviewId == 0)
				{
					cmnService.J_UserMessage("No cheque has been entered to preview");
					return;
				}

				TrnChequePrintPreview frmPreview = new TrnChequePrintPreview();
				frmPreview.ShowDialog();
			}
			catch (System.Exception ex)
			{
				cmnService.J_UserMessage(ex.Message);
			}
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
		/// instead, and a partial number shows as 0.00.
		/// </summary>
		private void txtSetGridText_TextChanged(object sender, System.EventArgs e)
		{
			if (blnTextBox || flxgrdDetails.Col == (int)TrnCheque.iNDColumn.PayeeDisplayName)
				return;
			if (flxgrdDetails.Col == (int)TrnCheque.iNDColumn.CheckRemarks)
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
