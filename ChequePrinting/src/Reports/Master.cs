/*
 * Defines the master-data list reports; each passes only a caption to ListReport, which builds the
 * shared sections, so none has header text objects to fill.
 */
#region "Imports"

using ChequePrinting.Reports;

#endregion

namespace ChequePrinting.Reports.Master
{
    public class crAccountDetailsList : ListReport
    {
        public crAccountDetailsList() : base("Account Details List") { }
    }

    public class crPayeeDetailsList : ListReport
    {
        public crPayeeDetailsList() : base("Payee Details List") { }
    }

    public class crPayeeBatchListDetails : ListReport
    {
        public crPayeeBatchListDetails() : base("Payee Batch List") { }
    }

    public class crPayeeBatchListSummary : ListReport
    {
        public crPayeeBatchListSummary() : base("Payee Batch List - Summary") { }
    }
}
