using System;
using JalviLia.Business.Report;
using JalviLia.JalviLia.Base.Forms;

namespace JalviLia.JalviLia
{
    /// <summary>
    /// Per member, the operations started in a range and their total time; "My" keeps the user's own.
    /// </summary>
    public class frmOperationSummaryReportSelection : ReportRangeForm
    {
        public frmOperationSummaryReportSelection()
        {
            this.Text = "Operation Summary";
        }

        protected override ReportDocument BuildReport(DateTime start, DateTime end)
        {
            return Reports.OperationSummary(start, end, this.UserFilter);
        }
    }
}
