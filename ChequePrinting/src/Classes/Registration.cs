#region "Imports"

using System;

#endregion

namespace ChequePrinting.Classes
{
    /// <summary>
    /// Names of the registration values kept under HKCU\CP.T_pCompanyName\CP.T_pPackageName.
    /// Only the names are used (ToString()), so they must stay exactly as written.
    /// </summary>
    public enum T_RegistrationInfo
    {
        Licensee_Name,
        Serial_No,
        Activ_Code
    }

    /// <summary>
    /// Package codes compared with CP.T_pPackageType without a cast, hence const int.
    /// </summary>
    public static class T_ValidationCheck
    {
        public const int T_CClientPackage = 2;
    }
}
