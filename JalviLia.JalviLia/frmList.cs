using System;
using System.Windows.Forms;
using JalviLia.Base;
using JalviLia.JalviLia.Base.Forms;

namespace JalviLia.JalviLia
{
    /// <summary>
    /// The list screen every "List" menu item opens: the List control docked, showing the list set
    /// named by Schema, Object and ListName.
    /// </summary>
    public class frmList : ListForm
    {
        protected ControlSets.List list = new ControlSets.List { Dock = DockStyle.Fill };

        public frmList()
        {
            this.ClientSize = new System.Drawing.Size(800, 450);
            this.Controls.Add(list);
        }

        public override string Schema { get { return list.Schema; } set { list.Schema = value; } }

        public override string Object { get { return list.Object; } set { list.Object = value; SetTitle(); } }

        public override string ListName { get { return list.ListName; } set { list.ListName = value; SetTitle(); } }

        /// <summary>
        /// "Incident Report List" for a plain list, "All Incident Reports" for a one-word name and
        /// "My On Calls" for a longer one.
        /// </summary>
        private void SetTitle()
        {
            string name = ListName?.CamelCaseToDisplay();

            if (name == null || name == "List")
            {
                this.Text = $"{Object.CamelCaseToDisplay()} List";
            }
            else
            {
                this.Text = name.Contains(" ") ? name : $"{name} {Object.CamelCaseToDisplay()}s";
            }
        }
    }
}
