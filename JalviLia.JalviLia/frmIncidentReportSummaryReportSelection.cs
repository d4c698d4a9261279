using System;
using JalviLia.Business.Report;
using JalviLia.JalviLia.Base.Forms;

namespace JalviLia.JalviLia
{
    /// <summary>
    /// Counts and rows of the completed incident reports dated in a range.
    /// </summary>
    public class frmIncidentReportSummaryReportSelection : ReportRangeForm
    {
        public frmIncidentReportSummaryReportSelection()
        {
            this.Text = "Incident Report Summary";
        }

        protected override ReportDocument BuildReport(DateTime start, DateTime end)
        {
            return Reports.IncidentReportSummary(start, end);
        }
    }
}
