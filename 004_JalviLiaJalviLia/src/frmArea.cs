using System;
using JalviLia.JalviLia.Base.Forms;

namespace JalviLia.JalviLia
{
    /// <summary>
    /// Area. A bare form until its job is written.
    /// </summary>
    public class frmArea : DataForm
    {
        public frmArea()
        {
            this.Text = "Area";
        }

        public override Type DataObjectType
        {
            get { return typeof(global::JalviLia.Business.Division.Division); }
        }

        public override void OnInitialize()
        {
        }
    }
}
