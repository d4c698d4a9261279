using System;
using JalviLia.JalviLia.Base.Forms;
using JalviLia.JalviLia.Base.Forms.CustomEventArgs;

namespace JalviLia.JalviLia
{
    /// <summary>
    /// My Approvals: the awaiting approval tasks of the user's groups (the list set reads "userid",
    /// which OpenListForm adds). After Approve, and after a deny reason is saved, the list reloads
    /// and the toolbar's approval counts follow.
    /// </summary>
    public class frmIncidentReportMyApprovals : frmList
    {
        public frmIncidentReportMyApprovals()
        {
            this.Load += (sender, e) => this.Text = "My Approvals";
            this.list.PostMenuClick += (sender, menuText) => ((frmParent)MDIParentForm).UpdateIRApprovalNumbersAsync();
            BaseFormClosed += this.BaseForm_Closed;
            this.FormClosed += (sender, e) => BaseFormClosed -= this.BaseForm_Closed;
        }

        /// <summary>
        /// The deny reason form is opened by the Deny action as a form of its own; the denial is
        /// saved when it closes.
        /// </summary>
        private void BaseForm_Closed(object sender, BaseFormClosedEventArgs e)
        {
            if (e.ClosedForm is frmIncidentReportDenyReason)
            {
                this.list.ReloadList();
                ((frmParent)MDIParentForm).UpdateIRApprovalNumbersAsync();
            }
        }
    }
}
