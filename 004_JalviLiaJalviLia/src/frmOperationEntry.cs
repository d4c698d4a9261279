using JalviLia.JalviLia.Base.Forms;

namespace JalviLia.JalviLia
{
    /// <summary>
    /// Operation. A bare form until its job is written.
    /// </summary>
    public class frmOperationEntry : BaseForm, IStaticForm
    {
        public frmOperationEntry()
        {
            this.Text = "Operation";
        }
    }
}
