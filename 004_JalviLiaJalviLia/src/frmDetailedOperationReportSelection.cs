using JalviLia.JalviLia.Base.Forms;

namespace JalviLia.JalviLia
{
    /// <summary>
    /// Detailed Operation Report. A bare form until its job is written.
    /// </summary>
    public class frmDetailedOperationReportSelection : BaseForm, IStaticForm
    {
        public frmDetailedOperationReportSelection()
        {
            this.Text = "Detailed Operation Report";
        }
    }
}
