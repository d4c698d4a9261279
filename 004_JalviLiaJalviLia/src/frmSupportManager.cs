using JalviLia.JalviLia.Base.Forms;

namespace JalviLia.JalviLia
{
    /// <summary>
    /// Support Manager. A bare form until its job is written.
    /// </summary>
    public class frmSupportManager : BaseForm, IStaticForm
    {
        public frmSupportManager()
        {
            this.Text = "Support Manager";
        }
    }
}
