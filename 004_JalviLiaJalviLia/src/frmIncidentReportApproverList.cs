namespace JalviLia.JalviLia
{
    /// <summary>
    /// Approvers: the list screen with its own title. A bare list until its job is written.
    /// </summary>
    public class frmIncidentReportApproverList : frmList
    {
        public frmIncidentReportApproverList()
        {
            this.Load += (sender, e) => this.Text = "Approvers";
        }
    }
}
