using JalviLia.JalviLia.Base.Forms;

namespace JalviLia.JalviLia
{
    /// <summary>
    /// Deny Incident Report. A bare form until its job is written.
    /// </summary>
    public class frmIncidentReportDenyReason : BaseForm, IStaticForm
    {
        public frmIncidentReportDenyReason()
        {
            this.Text = "Deny Incident Report";
        }
    }
}
