using JalviLia.JalviLia.Base.Forms;

namespace JalviLia.JalviLia
{
    /// <summary>
    /// Member Assignment Report. A bare form until its job is written.
    /// </summary>
    public class frmMemberAssignmentReportSelection : BaseForm, IStaticForm
    {
        public frmMemberAssignmentReportSelection()
        {
            this.Text = "Member Assignment Report";
        }
    }
}
