using System;
using System.Windows.Forms;
using JalviLia.Business.Report;
using JalviLia.JalviLia.Base.Forms;

namespace JalviLia.JalviLia
{
    /// <summary>
    /// Incident Report: the completed reports of the Select list ("My": those the user submitted
    /// or completed); Select saves the chosen report's document.
    /// </summary>
    public class frmIncidentReportSelection : BaseForm, IStaticForm
    {
        private ControlSets.List list = new ControlSets.List { Dock = DockStyle.Fill, Schema = "IR", Object = "IncidentReport", ListName = "Select" };

        public frmIncidentReportSelection()
        {
            this.Text = "Incident Report";
            this.ClientSize = new System.Drawing.Size(600, 400);
            this.Controls.Add(list);
            list.PostMenuClick += list_PostMenuClick;
            this.Load += (sender, e) => this.Text = this.Data.ContainsKey("userspecific") ? "My Incident Reports" : this.Text;
        }

        private void list_PostMenuClick(object sender, string menuText)
        {
            if (menuText == "Select" && list.SelectedPrimaryKey != null)
            {
                Reports.IncidentReport(list.SelectedPrimaryKey.Value).Save();
            }
        }
    }
}
