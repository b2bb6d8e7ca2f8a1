// Stand-in for the VB6 hierarchical flex grid ActiveX control (AxMSHierarchicalFlexGridLib.AxMSHFlexGrid, the aximp
// wrapper of MSHFLXGD.OCX, and the MSHierarchicalFlexGridLib enums). Built on DataGridView, not AxHost, which Mono
// cannot host. Rows and columns count from 0 and include the fixed (header) ones; sizes and positions are in twips.
// OcxState is accepted and ignored.

using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using MSHierarchicalFlexGridLib;

namespace AxMSHierarchicalFlexGridLib
{
    public class AxMSHFlexGrid : DataGridView
    {
        #region Fields

        /// <summary>
        /// Fixed at 15 twips per pixel, which is right only at 96 dpi. The flex grid converts twips
        /// using the screen's real pixel size, so at other dpi settings the sizes and positions
        /// here differ from it.
        /// </summary>
        private const int TwipsPerPixel = 15;
        // A bound recordset fills the columns after the fixed column 0, as the flex grid does.
        private const int FixedCols = 1;

        private int mRows = 2;
        private int mFixedRows = 1;
        private int mRow;
        private int mCol;
        private int mRowSel;
        private int mColSel;
        private msdatasrc.DataSource mDataSource;

        #endregion

        #region Events

        public event EventHandler ClickEvent;
        public event DMSHFlexGridEvents_KeyDownEventHandler KeyDownEvent;
        public event DMSHFlexGridEvents_KeyPressEventHandler KeyPressEvent;
        public event DMSHFlexGridEvents_MouseMoveEventHandler MouseMoveEvent;

        #endregion

        #region Constructor

        public AxMSHFlexGrid()
        {
            ReadOnly = true;
            AllowUserToAddRows = false;
            AllowUserToDeleteRows = false;
            AllowUserToResizeRows = false;
            RowHeadersVisible = false;
            ColumnHeadersVisible = false;
            MultiSelect = false;
            SelectionMode = DataGridViewSelectionMode.CellSelect;
            StandardTab = true;
            set_Cols(0, 2);
        }

        #endregion

        #region Designer

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        public AxHost.State OcxState { get; set; }

        #endregion

        #region Size and fixed rows

        public new int Rows
        {
            get { return mRows; }
            set
            {
                mRows = value;
                if (ColumnCount > 0) ApplyRows(value);
                if (mRow >= value) mRow = mRowSel = Math.Max(value - 1, 0);
            }
        }

        /// <summary>
        /// The first argument is ignored, so every call sizes the one flat layout. The hierarchical
        /// flex grid applies Cols to the band given there.
        /// </summary>
        public void set_Cols(int band, int value)
        {
            int intOldCols = ColumnCount;
            if (value < intOldCols)
            {
                ColumnCount = value;
            }
            else
            {
                for (int intCol = intOldCols; intCol < value; intCol++)
                {
                    DataGridViewTextBoxColumn column = new DataGridViewTextBoxColumn();
                    column.SortMode = DataGridViewColumnSortMode.NotSortable;
                    column.MinimumWidth = 2;
                    Columns.Add(column);
                }
            }
            // Rows cannot exist without columns: they are laid out once the first column is there.
            if (intOldCols == 0 && value > 0) ApplyRows(mRows);
            if (mCol >= value) mCol = mColSel = Math.Max(value - 1, 0);
        }

        public int FixedRows
        {
            get { return mFixedRows; }
            set
            {
                mFixedRows = value;
                StyleFixedRows();
            }
        }

        /// <summary>
        /// Width in twips; 0 hides the column.
        /// </summary>
        public void set_ColWidth(int index, int number, int value)
        {
            // The second argument is ignored. Any value of 0 or below hides the column, -1
            // included, whereas the flex grid treats -1 as a request for the default width.
            DataGridViewColumn column = Columns[index];
            column.Visible = value > 0;
            if (value > 0) column.Width = Math.Max(value / TwipsPerPixel, column.MinimumWidth);
        }

        public void set_ColAlignment(int index, short value)
        {
            Columns[index].DefaultCellStyle.Alignment = ToContentAlignment(value);
        }

        private void ApplyRows(int intRows)
        {
            // Rows are added or taken away at the end; the others keep their contents.
            while (base.Rows.Count > intRows) base.Rows.RemoveAt(base.Rows.Count - 1);
            while (base.Rows.Count < intRows) base.Rows.Add();
            StyleFixedRows();
        }

        private void StyleFixedRows()
        {
            // Only fixed rows get the Control colour and are frozen. Column 0 keeps the normal
            // look here, while the flex grid paints its fixed columns like its fixed rows.
            for (int intRow = 0; intRow < base.Rows.Count; intRow++)
            {
                bool blnFixed = intRow < mFixedRows;
                base.Rows[intRow].DefaultCellStyle.BackColor = blnFixed ? SystemColors.Control : Color.Empty;
                base.Rows[intRow].Frozen = blnFixed;
            }
        }

        #endregion

        #region Current cell

        public int Row
        {
            get { return mRow; }
            // Only the stored position changes here. The DataGridView's own current cell and
            // highlight stay where they were, whereas the flex grid moves its focus rectangle to
            // the new cell.
            set
            {
                if (value < 0 || value >= mRows) throw new ArgumentOutOfRangeException("Row", value, "Invalid Row value");
                // Setting the current cell also makes it the whole selection.
                mRow = mRowSel = value;
            }
        }

        public int Col
        {
            get { return mCol; }
            set
            {
                if (value < 0 || value >= ColumnCount) throw new ArgumentOutOfRangeException("Col", value, "Invalid Col value");
                mCol = mColSel = value;
            }
        }

        public int RowSel
        {
            get { return mRowSel; }
            set { mRowSel = value; }
        }

        public int ColSel
        {
            get { return mColSel; }
            set { mColSel = value; }
        }

        /// <summary>
        /// The text of the current cell (Row, Col).
        /// </summary>
        public override string Text
        {
            get { return HasCell(mRow, mCol) ? get_TextMatrix(mRow, mCol) : ""; }
            set
            {
                if (HasCell(mRow, mCol)) set_TextMatrix(mRow, mCol, value);
            }
        }

        public int CellLeft
        {
            get { return CurrentCellBounds().Left * TwipsPerPixel; }
        }

        public int CellTop
        {
            get { return CurrentCellBounds().Top * TwipsPerPixel; }
        }

        public int CellWidth
        {
            get { return CurrentCellBounds().Width * TwipsPerPixel; }
        }

        public int CellHeight
        {
            get { return CurrentCellBounds().Height * TwipsPerPixel; }
        }

        public short CellAlignment
        {
            get { return FromContentAlignment(CurrentCell().Style.Alignment); }
            set { CurrentCell().Style.Alignment = ToContentAlignment(value); }
        }

        public Color CellBackColor
        {
            get { return CurrentCell().Style.BackColor; }
            set { CurrentCell().Style.BackColor = value; }
        }

        public Color CellForeColor
        {
            get { return CurrentCell().Style.ForeColor; }
            set { CurrentCell().Style.ForeColor = value; }
        }

        /// <summary>
        /// Back colour of the non-fixed cells.
        /// </summary>
        public override Color BackColor
        {
            get { return DefaultCellStyle.BackColor; }
            set { DefaultCellStyle.BackColor = value; }
        }

        private DataGridViewCell CurrentCell()
        {
            return base.Rows[mRow].Cells[mCol];
        }

        private Rectangle CurrentCellBounds()
        {
            return GetCellDisplayRectangle(mCol, mRow, false);
        }

        private bool HasCell(int intRow, int intCol)
        {
            return intRow >= 0 && intCol >= 0 && intRow < base.Rows.Count && intCol < ColumnCount;
        }

        #endregion

        #region Contents

        public string get_TextMatrix(int row, int col)
        {
            return Convert.ToString(base.Rows[row].Cells[col].Value);
        }

        public void set_TextMatrix(int row, int col, string value)
        {
            base.Rows[row].Cells[col].Value = value;
        }

        /// <summary>
        /// Empties every cell's text and formatting; the number of rows and columns stays.
        /// </summary>
        public void Clear()
        {
            foreach (DataGridViewRow row in base.Rows)
                foreach (DataGridViewCell cell in row.Cells)
                {
                    cell.Value = null;
                    cell.Style = null;
                }
        }

        /// <summary>
        /// Binding a recordset lays it out as the flex grid does: row 0 holds the field names,
        /// one row per record follows, and the fields fill the columns after fixed column 0.
        /// </summary>
        public new msdatasrc.DataSource DataSource
        {
            get { return mDataSource; }
            set
            {
                mDataSource = value;
                if (value == null) return;

                DataTable table = ((ADODB.Recordset)value).Table;
                set_Cols(0, table.Columns.Count + FixedCols);
                Rows = table.Rows.Count + mFixedRows;
                for (int intCol = 0; intCol < table.Columns.Count; intCol++)
                {
                    set_TextMatrix(0, intCol + FixedCols, table.Columns[intCol].ColumnName);
                    for (int intRow = 0; intRow < table.Rows.Count; intRow++)
                        set_TextMatrix(intRow + mFixedRows, intCol + FixedCols, FieldText(table.Rows[intRow][intCol]));
                }
            }
        }

        /// <summary>
        /// A field as the grid shows it: dates without a time of day show the date only.
        /// </summary>
        private static string FieldText(object value)
        {
            if (value is DateTime && ((DateTime)value).TimeOfDay == TimeSpan.Zero)
                return ((DateTime)value).ToShortDateString();
            return Convert.ToString(value);
        }

        #endregion

        #region Alignment

        private static DataGridViewContentAlignment ToContentAlignment(short value)
        {
            switch ((AlignmentSettings)value)
            {
                case AlignmentSettings.flexAlignLeftTop: return DataGridViewContentAlignment.TopLeft;
                case AlignmentSettings.flexAlignLeftBottom: return DataGridViewContentAlignment.BottomLeft;
                case AlignmentSettings.flexAlignCenterTop: return DataGridViewContentAlignment.TopCenter;
                case AlignmentSettings.flexAlignCenterCenter: return DataGridViewContentAlignment.MiddleCenter;
                case AlignmentSettings.flexAlignCenterBottom: return DataGridViewContentAlignment.BottomCenter;
                case AlignmentSettings.flexAlignRightTop: return DataGridViewContentAlignment.TopRight;
                case AlignmentSettings.flexAlignRightCenter: return DataGridViewContentAlignment.MiddleRight;
                case AlignmentSettings.flexAlignRightBottom: return DataGridViewContentAlignment.BottomRight;
                // flexAlignGeneral also falls to this case, so text and numbers alike are
                // left-aligned, whereas the flex grid right-aligns numbers under General. Read
                // back through CellAlignment, such a cell then reports flexAlignLeftCenter.
                default: return DataGridViewContentAlignment.MiddleLeft;
            }
        }

        private static short FromContentAlignment(DataGridViewContentAlignment value)
        {
            switch (value)
            {
                case DataGridViewContentAlignment.TopLeft: return (short)AlignmentSettings.flexAlignLeftTop;
                case DataGridViewContentAlignment.BottomLeft: return (short)AlignmentSettings.flexAlignLeftBottom;
                case DataGridViewContentAlignment.TopCenter: return (short)AlignmentSettings.flexAlignCenterTop;
                case DataGridViewContentAlignment.MiddleCenter: return (short)AlignmentSettings.flexAlignCenterCenter;
                case DataGridViewContentAlignment.BottomCenter: return (short)AlignmentSettings.flexAlignCenterBottom;
                case DataGridViewContentAlignment.TopRight: return (short)AlignmentSettings.flexAlignRightTop;
                case DataGridViewContentAlignment.MiddleRight: return (short)AlignmentSettings.flexAlignRightCenter;
                case DataGridViewContentAlignment.BottomRight: return (short)AlignmentSettings.flexAlignRightBottom;
                case DataGridViewContentAlignment.MiddleLeft: return (short)AlignmentSettings.flexAlignLeftCenter;
                default: return (short)AlignmentSettings.flexAlignGeneral;
            }
        }

        #endregion

        #region Mouse and keys

        protected override void OnCellMouseDown(DataGridViewCellMouseEventArgs e)
        {
            base.OnCellMouseDown(e);
            if (e.RowIndex >= 0 && e.ColumnIndex >= 0)
            {
                mRow = mRowSel = e.RowIndex;
                mCol = mColSel = e.ColumnIndex;
            }
        }

        protected override void OnCellClick(DataGridViewCellEventArgs e)
        {
            base.OnCellClick(e);
            if (ClickEvent != null) ClickEvent(this, EventArgs.Empty);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (MouseMoveEvent != null)
                MouseMoveEvent(this, new DMSHFlexGridEvents_MouseMoveEvent(MouseButtonMask(e.Button), ShiftMask(), e.X * TwipsPerPixel, e.Y * TwipsPerPixel));
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (KeyDownEvent != null)
            {
                DMSHFlexGridEvents_KeyDownEvent args = new DMSHFlexGridEvents_KeyDownEvent((short)e.KeyCode, ShiftMask());
                KeyDownEvent(this, args);
                if (args.keyCode == 0) e.Handled = true;
            }
            if (!e.Handled) base.OnKeyDown(e);
        }

        protected override void OnKeyUp(KeyEventArgs e)
        {
            base.OnKeyUp(e);
            // Arrow and page keys move the grid's own current cell; the flex grid's follows it.
            if (base.CurrentCell != null)
            {
                mRow = mRowSel = base.CurrentCell.RowIndex;
                mCol = mColSel = base.CurrentCell.ColumnIndex;
            }
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            if (KeyPressEvent != null)
            {
                DMSHFlexGridEvents_KeyPressEvent args = new DMSHFlexGridEvents_KeyPressEvent((short)e.KeyChar);
                KeyPressEvent(this, args);
                // Only a keyAscii of 0 has an effect, and it swallows the key. Any other value a
                // handler writes is dropped, whereas on the flex grid, as on other VB controls,
                // the changed character is what the control receives.
                if (args.keyAscii == 0) e.Handled = true;
            }
            if (!e.Handled) base.OnKeyPress(e);
        }

        /// <summary>
        /// Enter reaches the grid as a key press of 13, as on the flex grid, instead of moving to
        /// the next row.
        /// </summary>
        protected override bool IsInputKey(Keys keyData)
        {
            return keyData == Keys.Enter || base.IsInputKey(keyData);
        }

        protected override bool ProcessDataGridViewKey(KeyEventArgs e)
        {
            return e.KeyData != Keys.Enter && base.ProcessDataGridViewKey(e);
        }

        private static short MouseButtonMask(MouseButtons buttons)
        {
            short intMask = 0;
            if ((buttons & MouseButtons.Left) != 0) intMask |= 1;
            if ((buttons & MouseButtons.Right) != 0) intMask |= 2;
            if ((buttons & MouseButtons.Middle) != 0) intMask |= 4;
            return intMask;
        }

        private static short ShiftMask()
        {
            short intMask = 0;
            if ((ModifierKeys & Keys.Shift) != 0) intMask |= 1;
            if ((ModifierKeys & Keys.Control) != 0) intMask |= 2;
            if ((ModifierKeys & Keys.Alt) != 0) intMask |= 4;
            return intMask;
        }

        #endregion
    }

    public class DMSHFlexGridEvents_KeyPressEvent
    {
        public short keyAscii;

        public DMSHFlexGridEvents_KeyPressEvent(short keyAscii)
        {
            this.keyAscii = keyAscii;
        }
    }

    public class DMSHFlexGridEvents_KeyDownEvent
    {
        public short keyCode;
        public short shift;

        public DMSHFlexGridEvents_KeyDownEvent(short keyCode, short shift)
        {
            this.keyCode = keyCode;
            this.shift = shift;
        }
    }

    /// <summary>
    /// Mouse position over the grid, in twips.
    /// </summary>
    public class DMSHFlexGridEvents_MouseMoveEvent
    {
        public short button;
        public short shift;
        public float x;
        public float y;

        public DMSHFlexGridEvents_MouseMoveEvent(short button, short shift, float x, float y)
        {
            this.button = button;
            this.shift = shift;
            this.x = x;
            this.y = y;
        }
    }

    public delegate void DMSHFlexGridEvents_KeyPressEventHandler(object sender, DMSHFlexGridEvents_KeyPressEvent e);
    public delegate void DMSHFlexGridEvents_KeyDownEventHandler(object sender, DMSHFlexGridEvents_KeyDownEvent e);
    public delegate void DMSHFlexGridEvents_MouseMoveEventHandler(object sender, DMSHFlexGridEvents_MouseMoveEvent e);
}

namespace MSHierarchicalFlexGridLib
{
    public enum AlignmentSettings
    {
        flexAlignLeftTop = 0,
        flexAlignLeftCenter = 1,
        flexAlignLeftBottom = 2,
        flexAlignCenterTop = 3,
        flexAlignCenterCenter = 4,
        flexAlignCenterBottom = 5,
        flexAlignRightTop = 6,
        flexAlignRightCenter = 7,
        flexAlignRightBottom = 8,
        flexAlignGeneral = 9
    }
}
