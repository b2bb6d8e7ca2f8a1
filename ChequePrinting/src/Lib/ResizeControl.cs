#region "Imports"

using System;
using System.Drawing;
using System.Windows.Forms;

#endregion

namespace ExcelImportExport
{
    /// <summary>
    /// Puts eight small boxes round a control (corners and side middles). Dragging a box with the
    /// left mouse button resizes the control from that side; the boxes follow the control while it
    /// moves or changes size. One set of boxes serves one control at a time.
    /// </summary>
    public class ResizeControl
    {
        #region "Declarations"

        private const int BoxSize = 6;

        // Side each box pulls: -1 left/top edge, 1 right/bottom edge, 0 neither (in x, y).
        private static readonly int[,] arrSides = { { -1, -1 }, { 0, -1 }, { 1, -1 }, { 1, 0 }, { 1, 1 }, { 0, 1 }, { -1, 1 }, { -1, 0 } };
        private static readonly Cursor[] arrCursors = { Cursors.SizeNWSE, Cursors.SizeNS, Cursors.SizeNESW, Cursors.SizeWE,
                                                        Cursors.SizeNWSE, Cursors.SizeNS, Cursors.SizeNESW, Cursors.SizeWE };

        private readonly Panel[] arrBoxes = new Panel[8];
        private Control ctlTarget;
        private bool blnDragging;
        private Point ptDragStart;
        private Rectangle rctStartBounds;

        #endregion

        #region "Show and hide"

        /// <summary>
        /// Shows the boxes round ctl (showResizeBoxes true) and lets them resize it; false only
        /// hides them.
        /// </summary>
        public void ResizeCtrl(Control ctl, bool showResizeBoxes)
        {
            if (ctlTarget != null)
            {
                ctlTarget.LocationChanged -= Target_BoundsChanged;
                ctlTarget.SizeChanged -= Target_BoundsChanged;
            }
            ctlTarget = ctl;
            if (!showResizeBoxes || ctl.Parent == null)
            {
                HideResizeBoxes();
                return;
            }
            ctl.LocationChanged += Target_BoundsChanged;
            ctl.SizeChanged += Target_BoundsChanged;

            for (int intBox = 0; intBox < arrBoxes.Length; intBox++)
            {
                if (arrBoxes[intBox] == null)
                    arrBoxes[intBox] = CreateBox(intBox);
                if (arrBoxes[intBox].Parent != ctl.Parent)
                    ctl.Parent.Controls.Add(arrBoxes[intBox]);
                arrBoxes[intBox].Visible = true;
                arrBoxes[intBox].BringToFront();
            }
            PlaceBoxes();
        }

        public void HideResizeBoxes()
        {
            foreach (Panel box in arrBoxes)
                if (box != null)
                    box.Visible = false;
        }

        #endregion

        #region "Boxes"

        private Panel CreateBox(int intBox)
        {
            Panel box = new Panel();
            box.Size = new Size(BoxSize, BoxSize);
            box.BackColor = Color.Black;
            box.Cursor = arrCursors[intBox];
            box.Tag = intBox;
            box.MouseDown += Box_MouseDown;
            box.MouseMove += Box_MouseMove;
            box.MouseUp += Box_MouseUp;
            return box;
        }

        private void PlaceBoxes()
        {
            Rectangle rctBounds = ctlTarget.Bounds;
            for (int intBox = 0; intBox < arrBoxes.Length; intBox++)
            {
                if (arrBoxes[intBox] == null)
                    continue;
                int intX = rctBounds.Left + (arrSides[intBox, 0] + 1) * rctBounds.Width / 2 - BoxSize / 2;
                int intY = rctBounds.Top + (arrSides[intBox, 1] + 1) * rctBounds.Height / 2 - BoxSize / 2;
                arrBoxes[intBox].Location = new Point(intX, intY);
            }
        }

        private void Target_BoundsChanged(object sender, EventArgs e)
        {
            PlaceBoxes();
        }

        #endregion

        #region "Dragging"

        private void Box_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left || ctlTarget == null)
                return;
            blnDragging = true;
            ptDragStart = Control.MousePosition;
            rctStartBounds = ctlTarget.Bounds;
        }

        /// <summary>
        /// Moves the pulled side by the distance the mouse has gone since the button went down;
        /// the control keeps at least twice the box size.
        /// </summary>
        private void Box_MouseMove(object sender, MouseEventArgs e)
        {
            if (!blnDragging)
                return;
            int intBox = (int)((Control)sender).Tag;
            int intDx = Control.MousePosition.X - ptDragStart.X;
            int intDy = Control.MousePosition.Y - ptDragStart.Y;

            int intLeft = rctStartBounds.Left, intTop = rctStartBounds.Top;
            int intWidth = rctStartBounds.Width, intHeight = rctStartBounds.Height;
            if (arrSides[intBox, 0] == 1) intWidth += intDx;
            if (arrSides[intBox, 0] == -1) { intLeft += intDx; intWidth -= intDx; }
            if (arrSides[intBox, 1] == 1) intHeight += intDy;
            if (arrSides[intBox, 1] == -1) { intTop += intDy; intHeight -= intDy; }

            if (intWidth < 2 * BoxSize || intHeight < 2 * BoxSize)
                return;
            ctlTarget.Bounds = new Rectangle(intLeft, intTop, intWidth, intHeight);
        }

        private void Box_MouseUp(object sender, MouseEventArgs e)
        {
            blnDragging = false;
        }

        #endregion
    }
}
