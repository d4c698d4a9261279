/*
 * Chooses the member for a member-assignments report over a date range supplied by the
 * ReportRangeForm base. Load fills the box with every member ordered by first name and preselects
 * the one linked to the current user. The BuildReport override reads that selection and returns
 * the report, or warns and returns null when none is chosen.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using JalviLia.Business.Base.SearchQuery;
using JalviLia.Business.Member;
using JalviLia.Business.Report;
using JalviLia.JalviLia.Base.Forms;

namespace JalviLia.JalviLia
{
    /// <summary>
    /// The shift assignments one member had in a range; the user's own member is chosen at the
    /// start.
    /// </summary>
    public partial class frmMemberAssignmentReportSelection : ReportRangeForm
    {
        public frmMemberAssignmentReportSelection()
        {
            InitializeComponent();
        }

        private void frmMemberAssignmentReportSelection_Load(object sender, EventArgs e)
        {
            Member[] members = Member.GetManyByQuery<Member>(null, new List<SearchOrder> { new SearchOrder { FieldName = "FirstName" } });
            this.cboMember.Items.AddRange(members);
            long? memberID = Member.GetMemberIDForUserID(Program.CurrentUserID);
            // If the current user has no member, memberID is null, no member matches, and nothing
            // is preselected.
            this.cboMember.SelectedItem = members.FirstOrDefault(m => m.MemberID == memberID);
        }

        protected override ReportDocument BuildReport(DateTime start, DateTime end)
        {
            Member member = this.cboMember.SelectedItem as Member;
            if (member == null)
            {
                MessageBox.Show("Choose a member.", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return null;
            }
            // Value assumes every listed member has a MemberID; a null one would throw here.
            return Reports.MemberAssignments(start, end, member.MemberID.Value);
        }
    }
}
