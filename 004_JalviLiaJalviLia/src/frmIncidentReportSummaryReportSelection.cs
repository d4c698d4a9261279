using JalviLia.JalviLia.Base.Forms;

namespace JalviLia.JalviLia
{
    /// <summary>
    /// Incident Report Summary Report. A bare form until its job is written.
    /// </summary>
    public class frmIncidentReportSummaryReportSelection : BaseForm, IStaticForm
    {
        public frmIncidentReportSummaryReportSelection()
        {
            this.Text = "Incident Report Summary Report";
        }
    }
}
