using JalviLia.JalviLia.Base.Forms;

namespace JalviLia.JalviLia
{
    /// <summary>
    /// Icon Credits. A bare form until its job is written.
    /// </summary>
    public class frmIconCredits : BaseForm, IStaticForm
    {
        public frmIconCredits()
        {
            this.Text = "Icon Credits";
        }
    }
}
