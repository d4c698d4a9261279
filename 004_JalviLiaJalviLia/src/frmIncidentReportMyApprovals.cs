namespace JalviLia.JalviLia
{
    /// <summary>
    /// My Approvals: the list screen with its own title. A bare list until its job is written.
    /// </summary>
    public class frmIncidentReportMyApprovals : frmList
    {
        public frmIncidentReportMyApprovals()
        {
            this.Load += (sender, e) => this.Text = "My Approvals";
        }
    }
}
