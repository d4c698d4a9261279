using JalviLia.JalviLia.Base.Forms;

namespace JalviLia.JalviLia
{
    /// <summary>
    /// Operation Summary Report. A bare form until its job is written.
    /// </summary>
    public class frmOperationSummaryReportSelection : BaseForm, IStaticForm
    {
        public frmOperationSummaryReportSelection()
        {
            this.Text = "Operation Summary Report";
        }
    }
}
