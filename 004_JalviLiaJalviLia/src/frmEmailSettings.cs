using JalviLia.JalviLia.Base.Forms;

namespace JalviLia.JalviLia
{
    /// <summary>
    /// Email Settings. A bare form until its job is written.
    /// </summary>
    public class frmEmailSettings : BaseForm, IStaticForm
    {
        public frmEmailSettings()
        {
            this.Text = "Email Settings";
        }
    }
}
