using System;
using JalviLia.JalviLia.Base.Forms;

namespace JalviLia.JalviLia
{
    /// <summary>
    /// Shift Type. A bare form until its job is written.
    /// </summary>
    public class frmAssignmentType : DataForm
    {
        public frmAssignmentType()
        {
            this.Text = "Shift Type";
        }

        public override Type DataObjectType
        {
            get { return typeof(global::JalviLia.Business.Operation.AssignmentType); }
        }

        public override void OnInitialize()
        {
        }
    }
}
