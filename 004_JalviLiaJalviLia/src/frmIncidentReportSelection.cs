using JalviLia.JalviLia.Base.Forms;

namespace JalviLia.JalviLia
{
    /// <summary>
    /// Incident Report. A bare form until its job is written.
    /// </summary>
    public class frmIncidentReportSelection : BaseForm, IStaticForm
    {
        public frmIncidentReportSelection()
        {
            this.Text = "Incident Report";
        }
    }
}
