using System;
using JalviLia.JalviLia.Base.Forms;

namespace JalviLia.JalviLia
{
    /// <summary>
    /// Vehicle. A bare form until its job is written.
    /// </summary>
    public class frmVehicle : DataForm
    {
        public frmVehicle()
        {
            this.Text = "Vehicle";
        }

        public override Type DataObjectType
        {
            get { return typeof(global::JalviLia.Business.Member.Vehicle); }
        }

        public override void OnInitialize()
        {
        }
    }
}
