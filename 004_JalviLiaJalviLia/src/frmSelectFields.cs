using JalviLia.JalviLia.Base.Forms;

namespace JalviLia.JalviLia
{
    /// <summary>
    /// Select Field. A bare form until its job is written.
    /// </summary>
    public class frmSelectFields : BaseForm, IStaticForm
    {
        public frmSelectFields()
        {
            this.Text = "Select Field";
        }
    }
}
