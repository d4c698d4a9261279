using JalviLia.JalviLia.Base.Forms;

namespace JalviLia.JalviLia
{
    /// <summary>
    /// Update Available. A bare form until its job is written.
    /// </summary>
    public class frmUpdate : BaseForm, IStaticForm
    {
        public frmUpdate()
        {
            this.Text = "Update Available";
        }
    }
}
