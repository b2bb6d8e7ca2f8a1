#region "Imports"

using System.Windows.Forms;

#endregion

namespace DGControl
{
    /// <summary>
    /// Grid control of the library. The forms only declare a field of this type.
    /// </summary>
    public class DGControl : UserControl
    {
    }

    /// <summary>
    /// Licence state held in CP.T_pVersionType.
    /// </summary>
    public enum J_VersionType
    {
        Purchased = 0,
        Evalutation = 1
    }
}
