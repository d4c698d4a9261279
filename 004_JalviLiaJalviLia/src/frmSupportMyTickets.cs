using JalviLia.JalviLia.Base.Forms;

namespace JalviLia.JalviLia
{
    /// <summary>
    /// My Tickets. A bare form until its job is written.
    /// </summary>
    public class frmSupportMyTickets : BaseForm, IStaticForm
    {
        public frmSupportMyTickets()
        {
            this.Text = "My Tickets";
        }
    }
}
