using System;
using JalviLia.JalviLia.Base.Forms;

namespace JalviLia.JalviLia
{
    /// <summary>
    /// Group. A bare form until its job is written.
    /// </summary>
    public class frmGroup : DataForm
    {
        public frmGroup()
        {
            this.Text = "Group";
        }

        public override Type DataObjectType
        {
            get { return typeof(global::JalviLia.Business.Security.Group); }
        }

        public override void OnInitialize()
        {
        }
    }
}
