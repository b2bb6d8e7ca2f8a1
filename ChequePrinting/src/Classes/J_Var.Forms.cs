#region "Imports"

using System;

#endregion

namespace ChequePrinting.Classes
{
    // The member of J_Var that names a form, kept apart so the rest of the class compiles without the forms.
    public static partial class J_Var
    {
        // The MDI main window, set by the login.
        public static ChequePrinting.FormSys.mdiChequePrinting frmMain;
    }
}
