using JalviLia.JalviLia.Base.Forms;

namespace JalviLia.JalviLia
{
    /// <summary>
    /// Reset Password. A bare form until its job is written.
    /// </summary>
    public class frmUserPasswordReset : BaseForm, IStaticForm
    {
        public frmUserPasswordReset()
        {
            this.Text = "Reset Password";
        }
    }
}
