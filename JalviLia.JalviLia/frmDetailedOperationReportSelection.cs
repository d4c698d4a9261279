using System;
using JalviLia.Business.Report;
using JalviLia.JalviLia.Base.Forms;

namespace JalviLia.JalviLia
{
    /// <summary>
    /// Each operation started in a range with its events; "My" keeps the user's own.
    /// </summary>
    public class frmDetailedOperationReportSelection : ReportRangeForm
    {
        public frmDetailedOperationReportSelection()
        {
            this.Text = "Detailed Operation Report";
        }

        protected override ReportDocument BuildReport(DateTime start, DateTime end)
        {
            return Reports.DetailedOperations(start, end, this.UserFilter);
        }
    }
}
