/*
 * Drives the cheque-entry grid of the print form. It fills the grid either with blank unused
 * leaves of a cheque book (print mode) or with cheques already sent to print that await
 * confirmation (confirm mode). It then overlays an editor control on the clicked cell and keeps
 * the header, footer and totals in step with the grid's contents. LoadHeaderData and
 * LoadDetailGrid read the database, and LoadDetailGrid switches modes by setting lblSearchMode,
 * whose text setTextBoxInGrid checks to decide which cells may be edited. Data rows start at 1
 * below the header row, and every cell is addressed by the enmChequeBookEntry column numbers. Form
 * fields such as strSQL, intTempGridPosition and the footer counters are overwritten by these
 * methods on each call.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.OleDb;
using Microsoft.Office.Interop.Excel;
using ADODB;
using ChequePrinting.FormGen;
using ChequePrinting.Classes;
using ADOX;
using CrystalDecisions.Shared;
using System.Data.OracleClient;

namespace ChequePrinting.FormTrn
{
	public partial class TrnPrintCheque : GenForm
	{
		
		
		#region enumerations and contants
		/// <summary>
		/// Keys for the kinds of lookup help the entry screen can show; each value equals its own
		/// name.
		/// </summary>
		public struct T_ENTRY_POSITION_HELP
		{
			public const string ACCOUNT = "ACCOUNT";
			public const string COMPANY_NAME = "COMPANY_NAME";
			public const string CHEQUE_BOOK = "CHEQUE_BOOK";
			public const string PAYEE_NAME = "PAYEE_NAME";
		}
		/// <summary>
		/// Captions for the grid's action buttons.
		/// </summary>
		public struct T_GRID_BUTTON_CAPTION
		{
			public const string CANCELLATION = "Cancel";
			public const string REPRINT = "Reprint";
		}
		
		/// <summary>
		/// Column numbers of the detail grid, starting at 1. Both queries in LoadDetailGrid select
		/// their twelve columns in this same order and bind them straight to the grid, so adding or
		/// moving a column means changing both queries and this enum together.
		/// </summary>
		private enum enmChequeBookEntry:int
			{
				CHEQUE_NO = 1, 
				PAYEE_ID = 2, 
				PAYEE_NAME = 3,
				PAYEE_DISPLAY_NAME = 4,
				CHEQUE_AMOUNT = 5, 
				CHEQUE_AMOUNT_RE = 6,
				CHEQUE_DATE = 7, 
				CHEQUE_REMARKS = 8, 
				CHECK_FLAG = 9, 
				CHEQUE_PRINT_DATE = 10,
				PAYEE_STATUS = 11,
				NEW_PAYEE = 12
			}
		#endregion
		
		#region private procedures and functions		
		
		/// <summary>
		/// Derives the last cheque number from the starting number and leaf count. When either
		/// value is zero or negative, the end number shows 0 and the grid is reset to empty columns
		/// instead. Errors are shown to the user rather than thrown.
		/// </summary>
		private void CalculateEndChequeNumber()
		{
			try
			{
				System.Int64 lngStartChequeNo=0;
				System.Int64 lngNumberOfLeaves=0;
				System.Int64 lngEndChequeNo=0;
				
				lngStartChequeNo = cmnService.J_ReturnInt64Value(cmbStartingChequeNo.Text);
				lngNumberOfLeaves = cmnService.J_ReturnInt64Value(txtNumberOfChequeLeaves.Text);
				
				if (lngStartChequeNo<=0 || lngNumberOfLeaves<=0 )
				{
					txtEndChequeNo.Text = "0";
					setDetailsGridRefresh(flxgrdDetails);
					setDetailsGridColumns(flxgrdDetails);
					return ;
				}
				
				// The start leaf counts as one of the leaves: start 500 with 10 leaves gives 500 +
				// 10 - 1 = 509.
				txtEndChequeNo.Text = Convert.ToString(lngStartChequeNo + lngNumberOfLeaves - 1);
				lngEndChequeNo = cmnService.J_ReturnInt64Value(txtEndChequeNo.Text);
			}
			catch (Exception exc)
			{
				cmnService.J_UserMessage(exc.Message);
			}
		}
		
		
		/// <summary>
		/// Writes consecutive cheque numbers into the freshly reset grid, one row per leaf. Each
		/// row is stamped with the entry date when that date is valid, or left with a blank date
		/// otherwise.
		/// </summary>
		private void PopulateDetailGrid(System.Int64 StartingChequeNumber ,System.Int64 NoOfLeaves, System.Int64 EndChequeNo)
		{
			try
			{
				string strDefaultDate="";
				if(dtService.J_IsDateValid(mskEntryDate.Text))
					strDefaultDate = mskEntryDate.Text;
				else
					strDefaultDate = "";
				setDetailsGridRefresh(flxgrdDetails);
				setDetailsGridColumns(flxgrdDetails);
				
				// Rows are filled from 1 upward, relying on the reset to leave row 1 in place. One
				// row is added after each row except the last, so start 1001 with 3 leaves fills
				// rows 1 to 3 with 1001, 1002 and 1003, and no row is added after the last leaf.
				for (int intLoop=1;intLoop<=NoOfLeaves;intLoop++)
				{
					flxgrdDetails.set_TextMatrix(intLoop,(int)enmChequeBookEntry.CHEQUE_NO,Convert.ToString(StartingChequeNumber));
					flxgrdDetails.set_TextMatrix(intLoop,(int)enmChequeBookEntry.CHEQUE_DATE,strDefaultDate);
					StartingChequeNumber = StartingChequeNumber +1;
					if (intLoop != NoOfLeaves)
						flxgrdDetails.Rows = flxgrdDetails.Rows + 1;
				}
				// Applied once after the loop, when every row has been written.
				NumberFormatDetail(flxgrdDetails);
			}
			catch (Exception exc)
			{
				cmnService.J_UserMessage(exc.Message);
			}
		}
		
		/// <summary>
		/// Opens the editor suited to the clicked column over the selected cell. The editor is
		/// sized and placed from the cell's twip metrics converted to pixels and offset by the
		/// grid's own position. In confirm mode only the confirmation column responds; in print
		/// mode every editable column except that one responds.
		/// </summary>
		private void setTextBoxInGrid()
		{
			// Held in a form field rather than a local, so the row stays known after this call
			// returns.
			intTempGridPosition = flxgrdDetails.RowSel;

	        // Delete is disabled on every click; only the cheque-number branch below can turn it
	        // back on.
	        BtnDelete.Enabled = false;
			BtnDelete.BackColor = System.Drawing.Color.Silver;

			// Nothing opens unless the grid has a data row and its first row holds a cheque
			// number.
			if (flxgrdDetails.Rows > 1 && flxgrdDetails.get_TextMatrix(1, (int)enmChequeBookEntry.CHEQUE_NO) != "")
			{
				
				lstHelp.Visible = false;
				// Re-evaluated on each click so the header unlocks again once every row is blank.
				EnableHeader();

				if (flxgrdDetails.Col == (int)enmChequeBookEntry.CHECK_FLAG) 
				{
					if (lblSearchMode.Text == "Print Mode")
						return ;
					// The confirm combo opens only for rows whose date, payee, amount and cheque
					// number are all filled.
					if (flxgrdDetails.get_TextMatrix(intTempGridPosition, (int)enmChequeBookEntry.CHEQUE_DATE) == "" || flxgrdDetails.get_TextMatrix(intTempGridPosition, (int)enmChequeBookEntry.PAYEE_NAME) == "" || flxgrdDetails.get_TextMatrix(intTempGridPosition, (int)enmChequeBookEntry.CHEQUE_AMOUNT) == "" || flxgrdDetails.get_TextMatrix(intTempGridPosition, (int)enmChequeBookEntry.CHEQUE_NO) == "")
						return ;

					cmbConfirm.Visible = true;
					cmbConfirm.Left = Convert.ToInt32(Microsoft.VisualBasic.Compatibility.VB6.Support.TwipsToPixelsX(flxgrdDetails.CellLeft) + flxgrdDetails.Left - 1) + 73;
					cmbConfirm.Top = Convert.ToInt32(Microsoft.VisualBasic.Compatibility.VB6.Support.TwipsToPixelsY(flxgrdDetails.CellTop) + flxgrdDetails.Top - 1);	
					cmbConfirm.Width  = 100 ; 
					cmbConfirm.Height = Convert.ToInt32(Microsoft.VisualBasic.Compatibility.VB6.Support.TwipsToPixelsY(flxgrdDetails.CellHeight) - 5 );
					// blnChecked is true only while the combo is being filled from the cell, which
					// marks that change as coming from this code rather than the user.
					blnChecked =true;
					cmbConfirm.Text = flxgrdDetails.get_TextMatrix(intTempGridPosition, flxgrdDetails.ColSel);
					blnChecked =false;
					cmbConfirm.Select();
					cmbConfirm.Focus();
					
				} 
				else if (flxgrdDetails.Col == (int)enmChequeBookEntry.PAYEE_NAME || flxgrdDetails.Col == (int)enmChequeBookEntry.CHEQUE_AMOUNT || flxgrdDetails.Col == (int)enmChequeBookEntry.CHEQUE_AMOUNT_RE || flxgrdDetails.Col == (int)enmChequeBookEntry.CHEQUE_REMARKS) 
				{
					
					if (lblSearchMode.Text == "Confirm Mode")
						return ;
					
					txtSetGridText.Visible =true;
					txtSetGridText.Left =  Convert.ToInt32(Microsoft.VisualBasic.Compatibility.VB6.Support.TwipsToPixelsX(flxgrdDetails.CellLeft) + flxgrdDetails.Left - 1);
					txtSetGridText.Top = Convert.ToInt32(Microsoft.VisualBasic.Compatibility.VB6.Support.TwipsToPixelsY(flxgrdDetails.CellTop) + flxgrdDetails.Top - 1);
					txtSetGridText.Width = Convert.ToInt32(Microsoft.VisualBasic.Compatibility.VB6.Support.TwipsToPixelsX(flxgrdDetails.CellWidth));
					txtSetGridText.Height = Convert.ToInt32(Microsoft.VisualBasic.Compatibility.VB6.Support.TwipsToPixelsY(flxgrdDetails.CellHeight) - 5) ;
					blnTextBox = true;
					// Payee names are forced to upper case when the all-caps setting is "Yes";
					// every other column keeps normal casing.
					if (flxgrdDetails.Col == (int)enmChequeBookEntry.PAYEE_NAME)
					{
						if (CP.T_pPAYEE_NAME_ALL_CAPS=="Yes")
							txtSetGridText.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
						else
							txtSetGridText.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
					}
					else
						txtSetGridText.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;

					// Clearing first makes the next assignment a real change, even when the cell
					// text equals the editor's previous text.
					txtSetGridText.Text = "";
					txtSetGridText.Text = flxgrdDetails.get_TextMatrix(intTempGridPosition, flxgrdDetails.ColSel);
					// Text columns align left and both amount columns align right, matching how
					// the cells read.
					if (flxgrdDetails.Col == (int)enmChequeBookEntry.PAYEE_NAME || flxgrdDetails.Col == (int)enmChequeBookEntry.CHEQUE_REMARKS) 
						txtSetGridText.TextAlign = HorizontalAlignment.Left;
					 else if (flxgrdDetails.Col == (int)enmChequeBookEntry.CHEQUE_AMOUNT) 
						txtSetGridText.TextAlign = HorizontalAlignment.Right;
					 else if (flxgrdDetails.Col == (int)enmChequeBookEntry.CHEQUE_AMOUNT_RE) 
						txtSetGridText.TextAlign = HorizontalAlignment.Right;

					blnTextBox = false;
					txtSetGridText.Select();
					txtSetGridText.Focus();

				} 
					
					
				else if (flxgrdDetails.Col == (int)enmChequeBookEntry.CHEQUE_NO) 
				{
					
					if (lblSearchMode.Text=="Confirm Mode")
						return ;
					// Delete is enabled only for a row holding some entry. A row whose date,
					// payee, remarks, new-payee and status cells are empty and whose amount reads
					// as 0 keeps it disabled.
					if(flxgrdDetails.get_TextMatrix(intTempGridPosition, (int)enmChequeBookEntry.CHEQUE_DATE) == "" && flxgrdDetails.get_TextMatrix(intTempGridPosition, (int)enmChequeBookEntry.PAYEE_NAME) == "" && cmnService.J_ReturnDoubleValue(flxgrdDetails.get_TextMatrix(intTempGridPosition, (int)enmChequeBookEntry.CHEQUE_AMOUNT)) == 0 && flxgrdDetails.get_TextMatrix(intTempGridPosition, (int)enmChequeBookEntry.CHEQUE_REMARKS) == "" && flxgrdDetails.get_TextMatrix(intTempGridPosition, (int)enmChequeBookEntry.NEW_PAYEE) == "" && flxgrdDetails.get_TextMatrix(intTempGridPosition, (int)enmChequeBookEntry.PAYEE_STATUS) == "") 
					{
						BtnDelete.Enabled = false;
						BtnDelete.BackColor = System.Drawing.Color.Silver;
						return ;
					}
					BtnDelete.Enabled = true;
					BtnDelete.BackColor = System.Drawing.Color.AliceBlue;
				} 
					
				else if (flxgrdDetails.Col == (int)enmChequeBookEntry.CHEQUE_DATE) 
				{
					
					if (lblSearchMode.Text=="Confirm Mode")
						return ;

					mskChequeDate.Visible =true;
					mskChequeDate.Left = Convert.ToInt32(Microsoft.VisualBasic.Compatibility.VB6.Support.TwipsToPixelsX(flxgrdDetails.CellLeft) + flxgrdDetails.Left - 1);
					mskChequeDate.Top = Convert.ToInt32(Microsoft.VisualBasic.Compatibility.VB6.Support.TwipsToPixelsY(flxgrdDetails.CellTop) + flxgrdDetails.Top - 1);
					mskChequeDate.Width = Convert.ToInt32(Microsoft.VisualBasic.Compatibility.VB6.Support.TwipsToPixelsX(flxgrdDetails.CellWidth));
					mskChequeDate.Height = Convert.ToInt32(Microsoft.VisualBasic.Compatibility.VB6.Support.TwipsToPixelsY(flxgrdDetails.CellHeight) - 5);
					// blnMaskEditBox plays the same role for the date mask as blnTextBox does for
					// the text box: it is true only while the mask is filled from the cell.
					blnMaskEditBox = true;
					mskChequeDate.Text = "";
					mskChequeDate.Text= flxgrdDetails.get_TextMatrix(intTempGridPosition, flxgrdDetails.ColSel);
					mskChequeDate.TextAlign = HorizontalAlignment.Center;
					blnMaskEditBox = false;
					mskChequeDate.Select();
					mskChequeDate.Focus();

				} 
				else if (flxgrdDetails.Col == (int)enmChequeBookEntry.PAYEE_STATUS) 
				{

					if (lblSearchMode.Text=="Confirm Mode")
						return ;

					// The account-payee box opens only once the row has a payee.
					if(flxgrdDetails.get_TextMatrix(intTempGridPosition, (int)enmChequeBookEntry.PAYEE_NAME)=="")
						return ;

					chkAccountPayee.Visible = true;
					chkAccountPayee.Left = Convert.ToInt32(Microsoft.VisualBasic.Compatibility.VB6.Support.TwipsToPixelsX(flxgrdDetails.CellLeft) + flxgrdDetails.Left+30);
					chkAccountPayee.Top = Convert.ToInt32(Microsoft.VisualBasic.Compatibility.VB6.Support.TwipsToPixelsY(flxgrdDetails.CellTop) + flxgrdDetails.Top+2);
					chkAccountPayee.Width = Convert.ToInt32(Microsoft.VisualBasic.Compatibility.VB6.Support.TwipsToPixelsX(flxgrdDetails.CellWidth)-20);
					chkAccountPayee.Height = Convert.ToInt32(Microsoft.VisualBasic.Compatibility.VB6.Support.TwipsToPixelsY(flxgrdDetails.CellHeight) -2);
					blnChecked = true; 
					chkAccountPayee.Checked = false;
					// A tick mark in the cell means checked; any other text means unchecked.
					// Resetting to false first makes the tick apply as a fresh change.
					chkAccountPayee.Checked = flxgrdDetails.get_TextMatrix(intTempGridPosition, flxgrdDetails.ColSel)== "√" ? true : false ;
					blnChecked = false; 
					chkAccountPayee.Select();
					chkAccountPayee.Focus();

				}
			}
		}
		
		/// <summary>
		/// Chooses the form's step by checking whether the temporary print table holds rows for
		/// this book with EMI_ID, STACK_ID and INCOMPLETE_FLAG all 0. It then binds the chosen
		/// query's recordset to the grid and sizes the grid.
		/// </summary>
		private void LoadDetailGrid(System.Int64 ChequeBookHeaderId)
		{
			ADODB._Recordset rstPrintDetail=null;
			string strQuery="";
			try
			{
				// Any count above zero means cheques of this book were already sent to print, and
				// the form moves to confirmation.
				strSQL = "SELECT COUNT(*) FROM "+ CP.T_ptblTEMP_CHEQUE_PRINT +" WHERE CHEQUE_BOOK_HEADER_ID = " + ChequeBookHeaderId + " AND EMI_ID = 0 AND STACK_ID = 0 AND INCOMPLETE_FLAG = 0";
				int intCount = cmnService.J_ReturnInt32Value(System.Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL)));

				if (intCount > 0)
				{
					//Cheque Confirmation
					strQuery = "SELECT TEMP_CHEQUE_PRINT.CHEQUE_NO      AS CHEQUE_NUMBER,            " +
						"MST_PAYEE.PAYEE_ID               AS PAYEE_ID,            " +
						"MST_PAYEE.PAYEE_NAME             AS PAYEE_NAME,            " +
						"MST_PAYEE.PAYEE_DISPLAY_NAME     AS PAYEE_DISPLAY_NAME,            " +
						"TEMP_CHEQUE_PRINT.CHEQUE_AMOUNT  AS CHEQUE_AMOUNT,            " +
						"''                               AS CHEQUE_AMOUNT_RE,            " +
						cmnService.J_SQLDBFormat("TEMP_CHEQUE_PRINT.CHEQUE_DATE",J_SQLColFormat.DateFormatDDMMYYYY)+ " AS CHEQUE_DATE,            " +
						"TEMP_CHEQUE_PRINT.REMARKS        AS CHECK_REMARKS,            " +
						"'Printed' AS CHECK_FLAG,            " +
						cmnService.J_SQLDBFormat("TEMP_CHEQUE_PRINT.PRINT_DATE",J_SQLColFormat.DateFormatDDMMYYYY)+ " AS PRINT_DATE,            " +
						"''                               AS PAYEE_STATUS,            " +
						"TEMP_CHEQUE_PRINT.NEW_PAYEE      AS NEW_PAYEE      " +
						"FROM  (" + CP.T_ptblTEMP_CHEQUE_PRINT + " AS TEMP_CHEQUE_PRINT LEFT JOIN MST_PAYEE             ON TEMP_CHEQUE_PRINT.PAYEE_ID = MST_PAYEE.PAYEE_ID)      " +
						"WHERE  TEMP_CHEQUE_PRINT.CHEQUE_BOOK_HEADER_ID = " + ChequeBookHeaderId +
						"      AND    TEMP_CHEQUE_PRINT.PAYEE_ID > 0" +
						"      AND    TEMP_CHEQUE_PRINT.EMI_ID = 0" +
						"      AND    TEMP_CHEQUE_PRINT.STACK_ID   = 0" +
						"      AND    INCOMPLETE_FLAG = 0" +
						"      ORDER BY TEMP_CHEQUE_PRINT.CHEQUE_NO";
					// Confirm mode leaves only the save button, widened and relabelled, and swaps
					// the header group for a summary of account and starting number. The query
					// above marks every row 'Printed' and left-joins payees, so a temp row without
					// a matching payee still appears with blank payee columns.
					BtnSave.Text = "&Confirm && Exit";
					BtnSave.Width = 282;
					btnPrintPreview.Visible = false;
					BtnCancel.Visible = false;
					BtnDelete.Visible = false;
					BtnExit.Visible = false;					
					lblSearchMode.Text = "Confirm Mode";
					lblMode.Text = "Step 2 of 2";
					BtnCancel.Enabled = false;
					BtnCancel.BackColor = System.Drawing.Color.LightGray;
					grpHeader.Visible =false;
					grpConfirm.Visible = true;
					txtShowAccount.Text = cmbAccount.Text;
					txtShowChequeBookId.Text = String.Format("{0:000000}", cmbStartingChequeNo.Text);
					CalculateFooterInformation();
				}
				else
				{
					//Cheque Print
					strQuery = "SELECT TOP " + CP.T_pNoOfChequesToBeEntered.ToString() + " CHEQUE_NO AS CHEQUE_NUMBER,            " +
						"'' AS PAYEE_ID,            " +
						"'' AS PAYEE_NAME,            " +
						"'' AS PAYEE_DISPLAY_NAME,            " +
						"'' AS CHEQUE_AMOUNT,            " +
						"'' AS CHEQUE_AMOUNT_RE,            " +
						"'' AS CHEQUE_DATE,            " +
						"'' AS CHECK_REMARKS,            " +
						"'' AS CHECK_FLAG,            " +
						"'' AS PRINT_DATE,            " +
						"'' AS PAYEE_STATUS,            " +
						"'' AS NEW_PAYEE      " +
						"FROM   TRN_CHEQUE_BOOK_DETAIL      " +
						"WHERE  CHEQUE_FLAG      = 0" +
						"      AND    CHEQUE_HEADER_ID = " + ChequeBookHeaderId +
						"      ORDER BY CHEQUE_NO";
					// Print mode lists at most CP.T_pNoOfChequesToBeEntered unused leaves
					// (CHEQUE_FLAG 0) in cheque order, with every other column blank. It also
					// restores the header and all action buttons.
					lblSearchMode.Text = "Print Mode";
					lblMode.Text = "Step 1 of 2";
					BtnSave.Text = "&Print Cheques";
					BtnSave.Width = 200;
					btnPrintPreview.Visible = true;
					BtnCancel.Visible = true;
					BtnDelete.Visible = true;
					BtnExit.Visible = true;					
					BtnCancel.Enabled = true;
					BtnCancel.BackColor = System.Drawing.Color.AliceBlue;
					grpHeader.Visible =true;
					grpConfirm.Visible = false;
					grpFooterMessage.Visible = false;
				}


				// A null recordset ends the method quietly, leaving the buttons and labels as set
				// above.
				rstPrintDetail = dmlService.J_ExecSqlReturnADODBRecordset(strQuery);
				if (rstPrintDetail == null)
					return;
				
				setDetailsGridRefresh(flxgrdDetails);
				// With no rows the grid keeps only its fixed header row.
				if (rstPrintDetail.RecordCount > 0)
				{
					flxgrdDetails.Clear();
					flxgrdDetails.DataSource = (msdatasrc.DataSource)rstPrintDetail;
					NumberFormatDetail(flxgrdDetails);
				}
				else
					flxgrdDetails.FixedRows = 1;
				
				setDetailsGridColumns(flxgrdDetails);
				rstPrintDetail.Close();
				
				// In confirm mode the grid is sized to its rows: 39 plus 19 per row, capped at
				// intDetailGridHeight, so 5 rows give 39 + 95 = 134. The row count uses the book
				// id held as item data of the selected starting-number entry.
				if (intCount > 0)
				{
					CalculateFooterInformation();
					flxgrdDetails.Height = 39 + cmnService.J_ReturnInt32Value(System.Convert.ToString(dmlService.J_ReturnNoOfRows(CP.T_ptblTEMP_CHEQUE_PRINT,"CHEQUE_BOOK_HEADER_ID = "+System.Convert.ToInt32(Microsoft.VisualBasic.Compatibility.VB6.Support.GetItemData(cmbStartingChequeNo, cmbStartingChequeNo.SelectedIndex)) + " AND PAYEE_ID > 0 AND EMI_ID = 0 AND STACK_ID = 0 AND INCOMPLETE_FLAG = 0")))*19;
					if (flxgrdDetails.Height > intDetailGridHeight)
						flxgrdDetails.Height = intDetailGridHeight;
				}
				else
					flxgrdDetails.Height = intDetailGridHeight;

			}
			catch (Exception exc)
			{
				cmnService.J_UserMessage(exc.Message);
			}
		}
		
	    /// <summary>
	    /// Fills the header controls from the cheque book header joined to its account, bank and
	    /// cheque design, and records the id in lngSearchId. Only the first matching row is used.
	    /// Returns false when the reader cannot be created or the query throws, and true otherwise,
	    /// including when no row matches.
	    /// </summary>
	    private bool LoadHeaderData(System.Int64 ChequeBookHeaderId)
		{
			IDataReader rstReader=null;
			try
			{
				strSQL = "SELECT TRN_CHEQUE_BOOK_HEADER.CHEQUE_HEADER_ID    AS CHEQUE_HEADER_ID,            " + 
					cmnService.J_SQLDBFormat("TRN_CHEQUE_BOOK_HEADER.ENTRY_DATE",J_SQLColFormat.DateFormatDDMMYYYY) + " AS ENTRY_DATE,            MST_CHEQUE_DESIGN.CHEQUE_DESIGN_IDENTIFIER AS CHEQUE_DESIGN_IDENTIFIER,            TRN_CHEQUE_BOOK_HEADER.CHEQUE_DESIGN_ID    AS CHEQUE_DESIGN_ID,            TRN_CHEQUE_BOOK_HEADER.STARTING_CHEQUE_NO  AS STARTING_CHEQUE_NO,            TRN_CHEQUE_BOOK_HEADER.NUMBER_OF_CHEQUES   AS NUMBER_OF_CHEQUES,            MST_BANK.BANK_NAME                         AS BANK_NAME,            (TRN_CHEQUE_BOOK_HEADER.STARTING_CHEQUE_NO +             TRN_CHEQUE_BOOK_HEADER.NUMBER_OF_CHEQUES)  AS END_CHEQUE_NO,            TRN_CHEQUE_BOOK_HEADER.EMPTY_LEAVES        AS EMPTY_LEAVES       " + 
					"FROM  TRN_CHEQUE_BOOK_HEADER,            MST_BANK,            MST_ACCOUNT,            MST_CHEQUE_DESIGN       " +
					"WHERE TRN_CHEQUE_BOOK_HEADER.ACCOUNT_ID       = MST_ACCOUNT.ACCOUNT_ID       " +
					"AND   MST_ACCOUNT.BANK_ID                     = MST_BANK.BANK_ID       " +
					"AND   TRN_CHEQUE_BOOK_HEADER.CHEQUE_DESIGN_ID = MST_CHEQUE_DESIGN.CHEQUE_DESIGN_ID       " +
					"AND   TRN_CHEQUE_BOOK_HEADER.CHEQUE_HEADER_ID = " + ChequeBookHeaderId + " ";

				rstReader = dmlService.J_ExecSqlReturnReader(strSQL);
				if (rstReader == null)
					return false;
				
				while(rstReader.Read())
				{
					lngSearchId = ChequeBookHeaderId;
					mskEntryDate.Text = Convert.ToString(rstReader["ENTRY_DATE"]);
					txtChequeDesignIdentifier.Text = Convert.ToString(rstReader["CHEQUE_DESIGN_IDENTIFIER"]);
					txtChequeDesignIdentifierID.Text = Convert.ToString(rstReader["CHEQUE_DESIGN_ID"]);
					cmbStartingChequeNo.Text = Convert.ToString(rstReader["STARTING_CHEQUE_NO"]);
					txtNumberOfChequeLeaves.Text = Convert.ToString(rstReader["NUMBER_OF_CHEQUES"]);						
					// Closed here because the return inside the loop skips any code after it.
					rstReader.Close();
					rstReader.Dispose();
					return true;
				}

				return true;
			}
			catch (Exception exc)
			{
				
				// The reader is null when the query itself threw, so it is closed only when it
				// exists.
				if (rstReader != null)
				{
					rstReader.Close();
					rstReader.Dispose();
				}
				cmnService.J_UserMessage(exc.Message);
				return false;
			}
		}

		/// <summary>
		/// Locks the header group as soon as any data row holds a payee, a positive amount, a date,
		/// a new payee or remarks. A positive second amount also locks it, but only when double
		/// entry is "Yes". The first filled row ends the scan; the group unlocks only when no row
		/// holds any of these.
		/// </summary>
		private void EnableHeader()
		{
			for (int intCurrentRow=1;intCurrentRow <= flxgrdDetails.Rows - 1; intCurrentRow++)
			{
				if (Convert.ToString(flxgrdDetails.get_TextMatrix(intCurrentRow, (int)enmChequeBookEntry.PAYEE_NAME)) != "")
				{
					grpHeader.Enabled = false;
					return;
				}
				if (cmnService.J_ReturnDoubleValue(Convert.ToString(flxgrdDetails.get_TextMatrix(intCurrentRow, (int)enmChequeBookEntry.CHEQUE_AMOUNT))) > 0)
				{
					grpHeader.Enabled = false;
					return;
				}
				if (CP.T_pDoubleEntry == "Yes")
				{
					if (cmnService.J_ReturnDoubleValue(Convert.ToString(flxgrdDetails.get_TextMatrix(intCurrentRow, (int)enmChequeBookEntry.CHEQUE_AMOUNT_RE))) > 0)
					{
						grpHeader.Enabled = false;
						return;
					}
				}
				if (Convert.ToString(flxgrdDetails.get_TextMatrix(intCurrentRow, (int)enmChequeBookEntry.CHEQUE_DATE))!="")
				{
					grpHeader.Enabled = false;
					return;
				}
				if (Convert.ToString(flxgrdDetails.get_TextMatrix(intCurrentRow, (int)enmChequeBookEntry.NEW_PAYEE))!="")
				{
					grpHeader.Enabled = false;
					return;
				}
				if (Convert.ToString(flxgrdDetails.get_TextMatrix(intCurrentRow, (int)enmChequeBookEntry.CHEQUE_REMARKS))!="")
				{
					grpHeader.Enabled = false;
					return;
				}
			}
			grpHeader.Enabled = true;
		}

		/// <summary>
		/// Counts rows by their flag text "Printed", "Not Printed" and "Damaged". A row with any
		/// other text falls into none of these counts but still into the total, which is every data
		/// row. For example, 10 rows with 7 printed, 2 not printed and 1 blank give total 10, and
		/// the reprint button shows because at least one row is not printed.
		/// </summary>
		private void CalculateFooterInformation()
		{
			intPrinted = 0;
			intNotPrinted = 0;
			intDamaged = 0;

			btnRePrint.Visible =false;
			for (int intCurrentRow=1;intCurrentRow <= flxgrdDetails.Rows - 1; intCurrentRow++)
			{
				if (Convert.ToString(flxgrdDetails.get_TextMatrix(intCurrentRow, (int)enmChequeBookEntry.CHECK_FLAG)) == "Printed")
				{
					intPrinted = intPrinted + 1;
				}				
				if (Convert.ToString(flxgrdDetails.get_TextMatrix(intCurrentRow, (int)enmChequeBookEntry.CHECK_FLAG)) == "Not Printed")
				{
					intNotPrinted = intNotPrinted + 1;
				}
				if (Convert.ToString(flxgrdDetails.get_TextMatrix(intCurrentRow, (int)enmChequeBookEntry.CHECK_FLAG)) == "Damaged")
				{
					intDamaged = intDamaged + 1;
				}
			}

			if(intNotPrinted>0)
			{
				btnRePrint.Visible=true;
			}

			lblTotalCheques.Text = "Total Cheques :   " + Convert.ToString(flxgrdDetails.Rows - 1) + " Nos. ";
			lblPrinted.Text = Convert.ToString(intPrinted);
			lblDamaged.Text = Convert.ToString(intDamaged);
			lblNotPrinted.Text = Convert.ToString(intNotPrinted);
			grpFooterMessage.Visible = true;
		}
		
		/// <summary>
		/// Adds a payee name to the temporary payee table unless an entry with the same trimmed
		/// name already exists, in which case it returns true without writing. The name passes
		/// through J_ReplaceQuote before entering the SQL. Returns false only when the insert
		/// fails.
		/// </summary>
		private bool InsertPayeeTemp(string PayeeName, Int32 PayeeStatus)
		{
			if (dmlService.J_IsRecordExist(CP.T_ptblTEMP_PAYEE,"TEMP_PAYEE_NAME ='" + cmnService.J_ReplaceQuote(PayeeName.Trim()) + "'"))
				return true;

			strSQL = "INSERT INTO " + CP.T_ptblTEMP_PAYEE + "                  (TEMP_PAYEE_NAME,                  TEMP_AC_PAYEE_DEFAULT_FLAG)" + 
				"      VALUES      ('" + cmnService.J_ReplaceQuote(PayeeName.Trim()) + "',                   " + PayeeStatus + ")";

			if(!dmlService.J_ExecSql(strSQL))
				return false;

			return true;
		}
		
		/// <summary>
		/// Shows the count and sum of cheques ready to print. Amounts are summed for rows with a
		/// payee and a valid date, but a row is counted only when its amount is also above 0, and
		/// the label hides when that count is 0. For example, rows with payee and date and amounts
		/// 100, 0 and 250 give count 2 and total 350; a row of 500 with no date adds nothing.
		/// </summary>
		private void CalcTotalPrintValue()
		{
			double dblTotalValue=0;
			double dblPrintValue=0;
			string strPayeeName="";
			string strChequeDate="";
			int intCounter=0;

			for( int k = 1; k<= flxgrdDetails.Rows-1; k++)
			{
				strPayeeName=Convert.ToString((flxgrdDetails.get_TextMatrix(k, (int)enmChequeBookEntry.PAYEE_NAME)=="") ? "" : flxgrdDetails.get_TextMatrix(k, (int)enmChequeBookEntry.PAYEE_NAME));
				// An empty cell or the bare mask separators "/  /" mean no date was typed; an
				// invalid date is treated the same way.
				if(flxgrdDetails.get_TextMatrix(k, (int)enmChequeBookEntry.CHEQUE_DATE)=="" || flxgrdDetails.get_TextMatrix(k, (int)enmChequeBookEntry.CHEQUE_DATE).Trim() == "/  /")
					strChequeDate = "";
				else
				{
					if (!dtService.J_IsDateValid(flxgrdDetails.get_TextMatrix(k, (int)enmChequeBookEntry.CHEQUE_DATE)))
						strChequeDate="";
					else
						strChequeDate = cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy(flxgrdDetails.get_TextMatrix(k, (int)enmChequeBookEntry.CHEQUE_DATE)) + cmnService.J_DateOperator();
				}
				// An empty amount cell counts as 0.
				dblPrintValue = Convert.ToDouble((flxgrdDetails.get_TextMatrix(k, (int)enmChequeBookEntry.CHEQUE_AMOUNT)=="")?"0":flxgrdDetails.get_TextMatrix(k,(int)enmChequeBookEntry.CHEQUE_AMOUNT));
				if (strPayeeName!="" && strChequeDate!="")
					dblTotalValue = dblTotalValue + dblPrintValue;
				if (strPayeeName != "" && strChequeDate != "" && dblPrintValue > 0)
					intCounter += 1 ;
			}
			if (intCounter > 0)
			{
				lblPrintTotalValue.Visible = true;
				lblPrintTotalValue.Text = "No. of Cheque(s) : " + intCounter.ToString() + "     Total Value : " + ChequePrinting.T_CommaSeparatorAmount(dblTotalValue);
			}
			else
				lblPrintTotalValue.Visible = false;
		}
		
		
		private bool TrimText(string TextValue, int TextWidth, int Line1Length, int Line2Length)
		{
			return true;
		}
		#endregion
	}
}
