using System;
using JalviLia.JalviLia.Base.Forms;

namespace JalviLia.JalviLia
{
    /// <summary>
    /// User. A bare form until its job is written.
    /// </summary>
    public class frmUser : DataForm
    {
        public frmUser()
        {
            this.Text = "User";
        }

        public override Type DataObjectType
        {
            get { return typeof(global::JalviLia.Business.Security.User); }
        }

        public override void OnInitialize()
        {
        }
    }
}
