// Stand-in for Microsoft.VisualBasic.Compatibility (VB6 support library of the .NET Framework, absent from Mono):
// Support.GetItemData for list and combo boxes holding ListBoxItem entries, and the twips/pixels conversions.

using System;
using System.Windows.Forms;

namespace Microsoft.VisualBasic.Compatibility.VB6
{
    public static class Support
    {
        // One pixel is 15 twips at 96 dpi, the scale the grids and the designs use.
        private const double TwipsPerPixel = 15.0;

        /// <summary>
        /// The ItemData of the entry at Index in a ListBox or ComboBox. No selection (-1) and an
        /// entry that carries no ItemData give 0.
        /// </summary>
        public static int GetItemData(Control Control, int Index)
        {
            if (Index < 0)
                return 0;

            object item;
            if (Control is ComboBox)
                item = ((ComboBox)Control).Items[Index];
            else if (Control is ListBox)
                item = ((ListBox)Control).Items[Index];
            else
                throw new ArgumentException("GetItemData needs a ListBox or ComboBox", "Control");

            ListBoxItem listBoxItem = item as ListBoxItem;
            return listBoxItem == null ? 0 : listBoxItem.ItemData;
        }

        public static double TwipsToPixelsX(double X)
        {
            return X / TwipsPerPixel;
        }

        public static double TwipsToPixelsY(double Y)
        {
            return Y / TwipsPerPixel;
        }
    }

    /// <summary>
    /// A list entry with a number attached; the list shows its text.
    /// </summary>
    public class ListBoxItem
    {
        public string ItemString;
        public int ItemData;

        public ListBoxItem(string ItemString, int ItemData)
        {
            this.ItemString = ItemString;
            this.ItemData = ItemData;
        }

        public override string ToString()
        {
            return ItemString;
        }
    }
}
