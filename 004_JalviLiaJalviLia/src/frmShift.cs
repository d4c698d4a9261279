using System;
using JalviLia.JalviLia.Base.Forms;

namespace JalviLia.JalviLia
{
    /// <summary>
    /// Shift. A bare form until its job is written.
    /// </summary>
    public class frmShift : DataForm
    {
        public frmShift()
        {
            this.Text = "Shift";
        }

        public override Type DataObjectType
        {
            get { return typeof(global::JalviLia.Business.Operation.Shift); }
        }

        public override void OnInitialize()
        {
        }
    }
}
