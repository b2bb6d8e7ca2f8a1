// Namespaces the files import but hold nothing the program uses. Declaring them is enough for
// their using directives to compile.

namespace JAYA.Variables { }
namespace JAYA.Structures { }
namespace JAYA.Modules { }
namespace JAYA.DataProviders { }
namespace J { }
namespace DG { }
namespace ChequePrinting.Master { }
namespace ChequePrinting.Transaction { }
namespace ChequePrinting.Help { }
namespace ChequePrinting.Finance { }
namespace ChequePrinting.FormUty { }
namespace ChequePrinting.ChequePrintToDGV { }
namespace ChequePrinting.MDIMain { }
namespace ChequePrinting.Helper { }
namespace ChequePrinting.Controls { }
namespace ChequePrinting.Reports.Utility { }
namespace ChequePrinting.Reports.Masters { }
