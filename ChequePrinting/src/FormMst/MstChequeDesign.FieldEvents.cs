/*
 * Lets the user lay out cheque fields on pnlDesigner by dragging, nudging and clicking the field
 * text boxes, then filters numeric entry and imports a scanned cheque image as the panel
 * background. Each field follows the same cycle: MouseDown sets the shared Dragging flag, stores
 * the negated grab offset in mousex and mousey and clips the cursor; MouseMove repositions the box
 * while Dragging holds; MouseUp clears the flag and lifts the clip. Because one Dragging flag
 * serves every field, only one box moves at a time. Click and KeyDown both end in
 * GetLocationWidth, and Click also stores the field's key in strTextBoxName.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ChequePrinting.ChequePrintToDGV;
using System.IO;
using System.Linq;
using ChequePrinting;
using System.Data.OracleClient;
using JAYA.VB;
using Microsoft.VisualBasic;
using ChequePrinting.Classes;

namespace ChequePrinting.FormMst
{
	public partial class MstChequeDesign: ChequePrinting.FormGen.GenForm
	{
		#region "Text Box events"
		private void txtPayeeName2ndLine_KeyDown(object sender, KeyEventArgs e)
		{
			// Arrow-key handling is passed to MoveUpDownLeftRightControlKybrd first, so
			// GetLocationWidth runs only after that helper has finished with the key.
			MoveUpDownLeftRightControlKybrd(txtPayeeName2ndLine, e, true);
			GetLocationWidth(txtPayeeName2ndLine);
		}

		//*************************** Amount in Words 1st Line Start of Text Box ************************

		private void txtAmountInWords1stLine_MouseDown(object sender, MouseEventArgs e)
		{
			// Only the left button starts a drag; any other button leaves Dragging untouched, so
			// MouseMove will not move the box.
			if (e.Button == MouseButtons.Left) {
				Dragging = true;
				// e.X and e.Y are the grab point inside the box; storing them negated lets
				// MouseMove add them to the cursor position to get back to the box's top-left
				// corner, so the box keeps the same spot under the pointer.
				mousex = -e.X;
				mousey = -e.Y;
				int pLeft = 0;
				int pTop = 0;
				int pWidth = 0;
				int pHeight = 0;
				// pLeft and pTop are the cursor's distance from the box's top-left, in panel
				// coordinates. Example: box at X 100 and cursor at panel X 150 give pLeft 50.
				pLeft = pnlDesigner.PointToClient(System.Windows.Forms.Control.MousePosition).X - txtAmountInWords1stLine.Location.X;
				pTop = pnlDesigner.PointToClient(System.Windows.Forms.Control.MousePosition).Y - txtAmountInWords1stLine.Location.Y;
				// pWidth is the panel width less the part of the box to the right of the cursor.
				// Example: panel 800 wide, box 200 wide, pLeft 50 gives pWidth = 800 - (200 - 50)
				// = 650, so the clip spans panel X 50 to 700.
				pWidth = pnlDesigner.ClientSize.Width - (txtAmountInWords1stLine.Width - pLeft);
				pHeight = pnlDesigner.ClientSize.Height - (txtAmountInWords1stLine.Height - pTop);
				// The clip is built in panel coordinates and converted because Cursor.Clip works
				// in screen coordinates; its left and top start at the grab offset, so the box's
				// top-left cannot be dragged past the panel's origin.
				Cursor.Clip = pnlDesigner.RectangleToScreen(new Rectangle(pLeft, pTop, pWidth, pHeight));
				pnlDesigner.Refresh();
				// SelectColorControls is given this box before the box is invalidated, so the
				// repaint comes after that call.
				SelectColorControls(txtAmountInWords1stLine);
				txtAmountInWords1stLine.Invalidate();
			}
		}

		/// <summary>
		/// The tooltip is set on every move; the drag branch acts only while the flag raised in
		/// MouseDown is still set.
		/// </summary>
		private void txtAmountInWords1stLine_MouseMove(object sender, MouseEventArgs e)
		{
			ToolTip.SetToolTip(txtAmountInWords1stLine, "To place the 1st line of in words Amount");
			if (Dragging) {
				Point p = new Point();
				p = pnlDesigner.PointToClient(System.Windows.Forms.Control.MousePosition);
				// Adding the negated grab offset turns the cursor position into the box's new
				// top-left. Example: cursor at panel (300, 120) with the box grabbed 50 by 10
				// inside gives Location (250, 110).
				p.Offset(mousex, mousey);
				txtAmountInWords1stLine.Location = p;
			}
		}

		private void txtAmountInWords1stLine_MouseUp(object sender, MouseEventArgs e)
		{
			// Only a drag in progress is ended: clearing the flag stops later moves from shifting
			// the box, and Rectangle.Empty releases the cursor clip set in MouseDown.
			if (Dragging) {
				Dragging = false;
				Cursor.Clip = Rectangle.Empty;
				pnlDesigner.Refresh();
				txtAmountInWords1stLine.Invalidate();
			}
		}

		private void txtAmountInWords1stLine_Click(object sender, EventArgs e)
		{
			// The panel is refreshed and ResizeControl.ResizeCtrl is applied to this box before
			// the field is recorded and measured.
			pnlDesigner.Refresh();
			ResizeControl.ResizeCtrl(txtAmountInWords1stLine, true);
			// strTextBoxName holds the key of the field clicked last; each field writes its own
			// fixed string.
			strTextBoxName = "AMOUNT_WORDS_1";
			// This field passes false to GetLocationWidth, while its KeyDown handler uses the
			// one-argument call.
			GetLocationWidth(txtAmountInWords1stLine, false);
		}

		private void txtAmountInWords1stLine_KeyDown(object sender, KeyEventArgs e)
		{
			// Same keyboard path as the other fields: the helper handles the key, then
			// GetLocationWidth reads the box.
			MoveUpDownLeftRightControlKybrd(txtAmountInWords1stLine, e, true);
			GetLocationWidth(txtAmountInWords1stLine);
		}
		//*************************** Amount in Words 1st Line End of Text Box ************************

		//*************************** Amount in Words 2nd Line Start of Text Box ************************
		private void txtAmountInWords2ndLine_MouseDown(object sender, MouseEventArgs e)
		{
			// Same drag start as the 1st line, applied to the 2nd-line box; every MouseDown
			// overwrites mousex and mousey, so they hold the offset of the box grabbed last.
			if (e.Button == MouseButtons.Left) {
				Dragging = true;
				mousex = -e.X;
				mousey = -e.Y;
				int pLeft = 0;
				int pTop = 0;
				int pWidth;
				int pHeight;
				pLeft = pnlDesigner.PointToClient(System.Windows.Forms.Control.MousePosition).X - txtAmountInWords2ndLine.Location.X;
				pTop = pnlDesigner.PointToClient(System.Windows.Forms.Control.MousePosition).Y - txtAmountInWords2ndLine.Location.Y;
				// pHeight is worked out like pWidth: panel height 300, box height 20 and pTop 5
				// give 300 - (20 - 5) = 285.
				pWidth = pnlDesigner.ClientSize.Width - (txtAmountInWords2ndLine.Width - pLeft);
				pHeight = pnlDesigner.ClientSize.Height - (txtAmountInWords2ndLine.Height - pTop);
				Cursor.Clip = pnlDesigner.RectangleToScreen(new Rectangle(pLeft, pTop, pWidth, pHeight));
				pnlDesigner.Refresh();
				SelectColorControls(txtAmountInWords2ndLine);
				txtAmountInWords2ndLine.Invalidate();
			}
		}

		private void txtAmountInWords2ndLine_MouseMove(object sender, MouseEventArgs e)
		{
			ToolTip.SetToolTip(txtAmountInWords2ndLine, "To place the 2nd line of in words Amount");
			if (Dragging) {
				Point p = new Point();
				p = pnlDesigner.PointToClient(System.Windows.Forms.Control.MousePosition);
				p.Offset(mousex, mousey);
				txtAmountInWords2ndLine.Location = p;
			}
		}

		private void txtAmountInWords2ndLine_MouseUp(object sender, MouseEventArgs e)
		{
			if (Dragging) {
				Dragging = false;
				Cursor.Clip = Rectangle.Empty;
				pnlDesigner.Refresh();
				txtAmountInWords2ndLine.Invalidate();
			}
		}

		private void txtAmountInWords2ndLine_Click(object sender, EventArgs e)
		{
			pnlDesigner.Refresh();
			ResizeControl.ResizeCtrl(txtAmountInWords2ndLine, true);
			// Unlike the 1st line, this Click calls GetLocationWidth without the false argument.
			strTextBoxName = "AMOUNT_WORDS_2";
			GetLocationWidth(txtAmountInWords2ndLine);
		}

		private void txtAmountInWords2ndLine_KeyDown(object sender, KeyEventArgs e)
		{
			MoveUpDownLeftRightControlKybrd(txtAmountInWords2ndLine, e, true);
			GetLocationWidth(txtAmountInWords2ndLine);
		}
		//*************************** Amount in Words 2nd Line End of Text Box ************************

		//*************************** Cheque Amount Start of Text Box ************************
		private void txtChequeAmount_MouseDown(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Left) {
				Dragging = true;
				mousex = -e.X;
				mousey = -e.Y;
				int pLeft;
				int pTop;
				int pWidth;
				int pHeight;
				pLeft = pnlDesigner.PointToClient(System.Windows.Forms.Control.MousePosition).X - txtChequeAmount.Location.X;
				pTop = pnlDesigner.PointToClient(System.Windows.Forms.Control.MousePosition).Y - txtChequeAmount.Location.Y;
				pWidth = pnlDesigner.ClientSize.Width - (txtChequeAmount.Width - pLeft);
				pHeight = pnlDesigner.ClientSize.Height - (txtChequeAmount.Height - pTop);
				// Cursor.Clip stays in force after this handler returns, so the matching MouseUp
				// has to reset it for the pointer to move freely again.
				Cursor.Clip = pnlDesigner.RectangleToScreen(new Rectangle(pLeft, pTop, pWidth, pHeight));
				pnlDesigner.Refresh();
				SelectColorControls(txtChequeAmount);
				txtChequeAmount.Invalidate();
			}
		}

		private void txtChequeAmount_MouseMove(object sender, MouseEventArgs e)
		{
			ToolTip.SetToolTip(txtChequeAmount, "To place the Cheque Amount");
			if (Dragging) {
				Point p = new Point();
				p = pnlDesigner.PointToClient(System.Windows.Forms.Control.MousePosition);
				p.Offset(mousex, mousey);
				txtChequeAmount.Location = p;
			}
		}

		private void txtChequeAmount_MouseUp(object sender, MouseEventArgs e)
		{
			if (Dragging) {
				Dragging = false;
				Cursor.Clip = Rectangle.Empty;
				pnlDesigner.Refresh();
				txtChequeAmount.Invalidate();
			}
		}

		private void txtChequeAmount_Click(object sender, EventArgs e)
		{
			pnlDesigner.Refresh();
			ResizeControl.ResizeCtrl(txtChequeAmount, true);
			strTextBoxName = "CHEQUE_AMOUNT";
			// Cheque amount is measured with the false argument, like the 1st line of the amount
			// in words.
			GetLocationWidth(txtChequeAmount, false);
		}

		private void txtChequeAmount_KeyDown(object sender, KeyEventArgs e)
		{
			MoveUpDownLeftRightControlKybrd(txtChequeAmount, e, true);
			GetLocationWidth(txtChequeAmount);
		}
		//*************************** Cheque Amount End of Text Box ************************

		//*************************** Payer Name Start of Text Box ************************
		private void txtPayerName_MouseDown(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Left) {
				Dragging = true;
				mousex = -e.X;
				mousey = -e.Y;
				int pLeft;
				int pTop;
				int pWidth;
				int pHeight;
				pLeft = pnlDesigner.PointToClient(System.Windows.Forms.Control.MousePosition).X - txtPayerName.Location.X;
				pTop = pnlDesigner.PointToClient(System.Windows.Forms.Control.MousePosition).Y - txtPayerName.Location.Y;
				pWidth = pnlDesigner.ClientSize.Width - (txtPayerName.Width - pLeft);
				pHeight = pnlDesigner.ClientSize.Height - (txtPayerName.Height - pTop);
				Cursor.Clip = pnlDesigner.RectangleToScreen(new Rectangle(pLeft, pTop, pWidth, pHeight));
				pnlDesigner.Refresh();
				SelectColorControls(txtPayerName);
				txtPayerName.Invalidate();
			}
		}

		private void txtPayerName_MouseMove(object sender, MouseEventArgs e)
		{
			ToolTip.SetToolTip(txtPayerName, "To place the Payee Name");
			if (Dragging) {
				Point p = new Point();
				p = pnlDesigner.PointToClient(System.Windows.Forms.Control.MousePosition);
				p.Offset(mousex, mousey);
				// This field repaints the whole panel on each move before setting the new
				// Location, a step the amount fields leave out.
				pnlDesigner.Refresh();
				txtPayerName.Location = p;
			}
		}

		private void txtPayerName_MouseUp(object sender, MouseEventArgs e)
		{
			if (Dragging) {
				Dragging = false;
				Cursor.Clip = Rectangle.Empty;
				pnlDesigner.Refresh();
				txtPayerName.Invalidate();
			}
		}

		private void txtPayerName_Click(object sender, EventArgs e)
		{
			pnlDesigner.Refresh();
			ResizeControl.ResizeCtrl(txtPayerName, true);
			strTextBoxName = "PAYER_NAME";
			GetLocationWidth(txtPayerName);
		}
		//*************************** Payer Name End of Text Box ************************

		//*************************** Account No Start of Text Box ************************
		private void txtAccountNo_MouseDown(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Left) {
				Dragging = true;
				mousex = -e.X;
				mousey = -e.Y;
				int pLeft;
				int pTop;
				int pWidth;
				int pHeight;
				pLeft = pnlDesigner.PointToClient(System.Windows.Forms.Control.MousePosition).X - txtAccountNo.Location.X;
				pTop = pnlDesigner.PointToClient(System.Windows.Forms.Control.MousePosition).Y - txtAccountNo.Location.Y;
				pWidth = pnlDesigner.ClientSize.Width - (txtAccountNo.Width - pLeft);
				pHeight = pnlDesigner.ClientSize.Height - (txtAccountNo.Height - pTop);
				Cursor.Clip = pnlDesigner.RectangleToScreen(new Rectangle(pLeft, pTop, pWidth, pHeight));
				pnlDesigner.Refresh();
				SelectColorControls(txtAccountNo);
				txtAccountNo.Invalidate();
			}
		}

		private void txtAccountNo_MouseMove(object sender, MouseEventArgs e)
		{
			ToolTip.SetToolTip(txtAccountNo, "To place the Account Number, it can be activated from Cheque Book entry module");
			if (Dragging) {
				Point p = new Point();
				p = pnlDesigner.PointToClient(System.Windows.Forms.Control.MousePosition);
				p.Offset(mousex, mousey);
				pnlDesigner.Refresh();
				txtAccountNo.Location = p;
			}
		}

		private void txtAccountNo_MouseUp(object sender, MouseEventArgs e)
		{
			if (Dragging) {
				Dragging = false;
				Cursor.Clip = Rectangle.Empty;
				pnlDesigner.Refresh();
				txtAccountNo.Invalidate();
			}
		}

		private void txtAccountNo_Click(object sender, EventArgs e)
		{
			// Account number click skips the panel refresh and the ResizeCtrl call that most other
			// fields make, and only records the key and measures the box.
			strTextBoxName = "ACCOUNT_NO";
			GetLocationWidth(txtAccountNo, false);
		}

		private void txtAccountNo_KeyDown(object sender, KeyEventArgs e)
		{
			// Here false is passed to MoveUpDownLeftRightControlKybrd, where every other field
			// shown passes true.
			MoveUpDownLeftRightControlKybrd(txtAccountNo, e, false);
			GetLocationWidth(txtAccountNo);
		}
		//*************************** Account No End of Text Box ************************

		//*************************** Not Over Start of Text Box ************************
		private void txtNotOver_MouseDown(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Left) {
				Dragging = true;
				mousex = -e.X;
				mousey = -e.Y;
				int pLeft = 0;
				int pTop = 0;
				int pWidth;
				int pHeight;
				pLeft = pnlDesigner.PointToClient(System.Windows.Forms.Control.MousePosition).X - txtNotOver.Location.X;
				pTop = pnlDesigner.PointToClient(System.Windows.Forms.Control.MousePosition).Y - txtNotOver.Location.Y;
				pWidth = pnlDesigner.ClientSize.Width - (txtNotOver.Width - pLeft);
				pHeight = pnlDesigner.ClientSize.Height - (txtNotOver.Height - pTop);
				Cursor.Clip = pnlDesigner.RectangleToScreen(new Rectangle(pLeft, pTop, pWidth, pHeight));
				pnlDesigner.Refresh();
				SelectColorControls(txtNotOver);
				txtNotOver.Invalidate();
			}
		}

		private void txtNotOver_MouseMove(object sender, MouseEventArgs e)
		{
			ToolTip.SetToolTip(txtNotOver, "To place the 'NOT OVER . . .'");
			if (Dragging) {
				Point p = new Point();
				p = pnlDesigner.PointToClient(System.Windows.Forms.Control.MousePosition);
				p.Offset(mousex, mousey);
				txtNotOver.Location = p;
			}
		}

		private void txtNotOver_MouseUp(object sender, MouseEventArgs e)
		{
			if (Dragging) {
				Dragging = false;
				Cursor.Clip = Rectangle.Empty;
				pnlDesigner.Refresh();
				txtNotOver.Invalidate();
			}
		}

		private void txtNotOver_Click(object sender, EventArgs e)
		{
			// This key uses spaces and dots rather than the underscore form of the other fields,
			// so any comparison against strTextBoxName must use this exact text.
			strTextBoxName = "NOT OVER . . .";
			GetLocationWidth(txtNotOver);
		}

		private void txtNotOver_KeyDown(object sender, KeyEventArgs e)
		{
			MoveUpDownLeftRightControlKybrd(txtNotOver, e, true);
			GetLocationWidth(txtNotOver);
		}
		//*************************** Not Over End of Text Box ************************

		//*************************** Company Name Start of Text Box ************************
		private void txtCompanyName_MouseDown(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Left) {
				Dragging = true;
				mousex = -e.X;
				mousey = -e.Y;
				int pLeft;
				int pTop;
				int pWidth;
				int pHeight;
				pLeft = pnlDesigner.PointToClient(System.Windows.Forms.Control.MousePosition).X - txtCompanyName.Location.X;
				pTop = pnlDesigner.PointToClient(System.Windows.Forms.Control.MousePosition).Y - txtCompanyName.Location.Y;
				pWidth = pnlDesigner.ClientSize.Width - (txtCompanyName.Width - pLeft);
				pHeight = pnlDesigner.ClientSize.Height - (txtCompanyName.Height - pTop);
				Cursor.Clip = pnlDesigner.RectangleToScreen(new Rectangle(pLeft, pTop, pWidth, pHeight));
				pnlDesigner.Refresh();
				SelectColorControls(txtCompanyName);
				txtCompanyName.Invalidate();
			}
		}

		private void txtCompanyName_MouseMove(object sender, MouseEventArgs e)
		{
			ToolTip.SetToolTip(txtCompanyName, "To place the Company Name");
			if (Dragging) {
				Point p = new Point();
				p = pnlDesigner.PointToClient(System.Windows.Forms.Control.MousePosition);
				p.Offset(mousex, mousey);
				pnlDesigner.Refresh();
				txtCompanyName.Location = p;
			}
		}

		private void txtCompanyName_MouseUp(object sender, MouseEventArgs e)
		{
			if (Dragging) {
				Dragging = false;
				Cursor.Clip = Rectangle.Empty;
				pnlDesigner.Refresh();
				txtCompanyName.Invalidate();
			}
		}

		private void txtCompanyName_Click(object sender, EventArgs e)
		{
			pnlDesigner.Refresh();
			ResizeControl.ResizeCtrl(txtCompanyName, true);
			strTextBoxName = "COMPANY_NAME";
			GetLocationWidth(txtCompanyName);
		}

		private void txtCompanyName_KeyDown(object sender, KeyEventArgs e)
		{
			MoveUpDownLeftRightControlKybrd(txtCompanyName, e, true);
			GetLocationWidth(txtCompanyName);
		}
		//*************************** Company Name End of Text Box ************************

		//*************************** Rubber Stamp Start of Text Box ************************
		private void txtRubberStamp_MouseDown(object sender, MouseEventArgs e)
		{
			// The rubber stamp drag start leaves out SelectColorControls, so this box is not
			// passed to it when picked up.
			if (e.Button == MouseButtons.Left) {
				Dragging = true;
				mousex = -e.X;
				mousey = -e.Y;
				int pLeft;
				int pTop;
				int pWidth;
				int pHeight;
				pLeft = pnlDesigner.PointToClient(System.Windows.Forms.Control.MousePosition).X - txtRubberStamp.Location.X;
				pTop = pnlDesigner.PointToClient(System.Windows.Forms.Control.MousePosition).Y - txtRubberStamp.Location.Y;
				pWidth = pnlDesigner.ClientSize.Width - (txtRubberStamp.Width - pLeft);
				pHeight = pnlDesigner.ClientSize.Height - (txtRubberStamp.Height - pTop);
				Cursor.Clip = pnlDesigner.RectangleToScreen(new Rectangle(pLeft, pTop, pWidth, pHeight));
				pnlDesigner.Refresh();
				txtRubberStamp.Invalidate();
			}
		}

		private void txtRubberStamp_MouseMove(object sender, MouseEventArgs e)
		{
			ToolTip.SetToolTip(txtRubberStamp, "To place the Rubber Stamp field, it can be activated from Cheque Book entry module");
			if (Dragging) {
				Point p = new Point();
				p = pnlDesigner.PointToClient(System.Windows.Forms.Control.MousePosition);
				p.Offset(mousex, mousey);
				txtRubberStamp.Location = p;
			}
		}

		private void txtRubberStamp_MouseUp(object sender, MouseEventArgs e)
		{
			if (Dragging) {
				Dragging = false;
				Cursor.Clip = Rectangle.Empty;
				pnlDesigner.Refresh();
				txtRubberStamp.Invalidate();
			}
		}

		private void txtRubberStamp_Click(object sender, EventArgs e)
		{
			// Any exception from recording or measuring the stamp field is caught and dropped, so
			// a click here does not raise.
			try {
				strTextBoxName = "RUBBER_STAMP";
				GetLocationWidth(txtRubberStamp, false);
			} catch (Exception ex) {
			}
		}

		private void txtRubberStamp_MouseHover(object sender, EventArgs e)
		{
			// Hovering clears the stamp image so the box shows without it; MouseLeave puts it
			// back.
			txtRubberStamp.BackgroundImage = null;
		}

		private void txtRubberStamp_MouseLeave(object sender, EventArgs e)
		{
			try {
				// The default stamp image is loaded afresh each time the pointer leaves, from a
				// path combined with the application's startup folder.
				txtRubberStamp.BackgroundImage = new Bitmap(System.IO.Path.Combine(Application.StartupPath, CP.T_pDefaultRubberStamp));
			} catch (Exception ex) {
				// If the file cannot be loaded, the control's ErrorImage is shown instead, so a
				// missing image does not stop the designer.
				txtRubberStamp.BackgroundImage = txtRubberStamp.ErrorImage;
			}
		}

		private void txtRubberStamp_KeyDown(object sender, KeyEventArgs e)
		{
		}
		#endregion
		#region "Text Box Numeric Validations"
		//*************************** Numeric Validation Start of Text Box ************************
		private void txtLeft_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// Character 13 is Enter; it is turned into a Tab keystroke so Enter moves focus to the
			// next control, and validation below still runs for it.
			if (System.Convert.ToInt64(e.KeyChar) == 13)
				System.Windows.Forms.SendKeys.Send("{tab}");
			// gTextBoxValidation decides whether the typed character is kept in txtLeft; a false
			// result sets Handled, which drops the character. txtTop uses the same format string.
			if (!mainVB.gTextBoxValidation(System.Convert.ToInt16(e.KeyChar), "N,3,0", this.txtLeft, ""))
				e.Handled = true;
		}

		private void txtTop_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if (System.Convert.ToInt64(e.KeyChar) == 13)
				System.Windows.Forms.SendKeys.Send("{tab}");
			if (!mainVB.gTextBoxValidation(System.Convert.ToInt16(e.KeyChar), "N,3,0", this.txtTop, ""))
				e.Handled = true;
		}

		private void txtWidth_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if (System.Convert.ToInt64(e.KeyChar) == 13)
				System.Windows.Forms.SendKeys.Send("{tab}");
			// txtWidth uses its own format string, differing from txtLeft and txtTop only in the
			// middle value.
			if (!mainVB.gTextBoxValidation(System.Convert.ToInt16(e.KeyChar), "N,4,0", this.txtWidth, ""))
				e.Handled = true;
		}
		//*************************** Numeric Validation End of Text Box ************************
		#endregion

		private void btnPlaceImage_MouseMove(object sender, MouseEventArgs e)
		{
			ToolTip.SetToolTip(btnPlaceImage, "Import the scanned cheque image");
		}

		private void btnPlaceImage_Click(object sender, EventArgs e)
		{
			// An empty path is treated as no file chosen, and nothing else in the handler runs.
			strRestorePath = cmnService.J_OpenFileDialog("JPEG File | *.jpg", "JPEG File | *.jpg", "Choose the image file to Print");
			if ((strRestorePath != "")) {
				// Image.FromFile keeps the file open for as long as the image lives; the image is
				// held both in Img and in CP.T_pImageReview.
				Img = Image.FromFile(strRestorePath);
				CP.T_pImagePath = strRestorePath;
				CP.T_pImageReview = Img;
				// The background is replaced only when both stored image dimensions are positive;
				// with either at zero the panel keeps its old background, but the boxes below
				// still show the stored values. Both sides of & are evaluated.
				if ((CP.T_pImageWidth > 0 & CP.T_pImageHeight > 0))
				{
					// ResizeImage scales the imported image to the stored width and height before
					// it becomes the panel background, and the form is then maximized.
					pnlDesigner.BackgroundImage = ResizeImage(CP.T_pImageReview, CP.T_pImageWidth, CP.T_pImageHeight);
					WindowState = FormWindowState.Maximized;
				}
				txtImageWidth.Text = System.Convert.ToString(CP.T_pImageWidth);
				txtImageHeight.Text = System.Convert.ToString(CP.T_pImageHeight);
			} else
			{
			}
		}
	}
}
