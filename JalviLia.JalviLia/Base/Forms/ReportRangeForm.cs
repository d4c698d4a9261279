using System;
using System.ComponentModel;
using System.Windows.Forms;
using JalviLia.Business.Report;

namespace JalviLia.JalviLia.Base.Forms
{
    /// <summary>
    /// A Report menu screen that asks for a date range (from the first of this month to today at
    /// the start; unticking a date empties it) and saves the document BuildReport makes for it (none when it returns null).
    /// </summary>
    [TypeDescriptionProvider(typeof(AbstractControlDescriptionProvider<ReportRangeForm, BaseForm>))]
    public abstract partial class ReportRangeForm : BaseForm, IStaticForm
    {
        protected ReportRangeForm()
        {
            InitializeComponent();
            this.dtpStart.Value = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
            this.dtpEnd.Value = DateTime.Today;
        }

        /// <summary>
        /// The user whose operations a "My ..." screen (opened with "userspecific") is limited
        /// to; null for "All ...".
        /// </summary>
        protected long? UserFilter
        {
            get { return this.Data.ContainsKey("userspecific") ? (long?)this.Data["userid"] : null; }
        }

        protected abstract ReportDocument BuildReport(DateTime start, DateTime end);

        private void ReportRangeForm_Load(object sender, EventArgs e)
        {
            if (this.UserFilter != null)
            {
                this.Text = "My " + this.Text;
            }
        }

        private void cmdProduce_Click(object sender, EventArgs e)
        {
            DateTime? start = this.dtpStart.Checked ? this.dtpStart.Value : (DateTime?)null;
            DateTime? end = this.dtpEnd.Checked ? this.dtpEnd.Value : (DateTime?)null;
            if (Reports.CheckRange(start, end))
            {
                this.BuildReport(start.Value, end.Value)?.Save();
            }
        }
    }
}
