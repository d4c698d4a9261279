using System;
using JalviLia.JalviLia.Base.Forms;

namespace JalviLia.JalviLia
{
    /// <summary>
    /// Shift Service. A bare form until its job is written.
    /// </summary>
    public class frmAssignmentService : DataForm
    {
        public frmAssignmentService()
        {
            this.Text = "Shift Service";
        }

        public override Type DataObjectType
        {
            get { return typeof(global::JalviLia.Business.Operation.AssignmentService); }
        }

        public override void OnInitialize()
        {
        }
    }
}
