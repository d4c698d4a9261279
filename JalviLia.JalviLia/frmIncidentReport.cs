/*
 * Lets a user create or edit one incident report through the DataForm base, which pairs each
 * tagged control with the IncidentReport property named by the "datafield" entry in its Tag.
 * OnInitialize tags the controls and fills the type, member and area lists. PostInitialize then
 * gives new reports a number, a year and an approval user. SetControlValueOnForm adapts stored
 * values to the list and combo controls, and PreValidate turns control contents back into the text
 * a property expects. The Save and Submit buttons and the Complete check box change hidden or
 * bound values and then force validation, so the data object holds each change before the next
 * step runs.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using JalviLia.Base;
using JalviLia.Base.Cache;
using JalviLia.Business.Base.SearchQuery;
using JalviLia.Business.Division;
using JalviLia.Business.IR;
using JalviLia.Business.Member;
using JalviLia.Business.Security;
using JalviLia.Business.Security.Cache;
using JalviLia.JalviLia.Base.Forms;
using JalviLia.JalviLia.ControlSets;
using DataForm = JalviLia.JalviLia.Base.Forms.DataForm;
using JalviLia.JalviLia.Base;

namespace JalviLia.JalviLia
{
    /// <summary>
    /// Data-entry window for one IncidentReport. Each bound control carries a "datafield" entry in
    /// its Tag, and the DataForm base moves values between that control and the property of that
    /// name.
    /// </summary>
    public class frmIncidentReport : DataForm
    {
        private IContainer components;

        private ErrorProvider errorProvider;
        private Panel pnlMain;
        private TextBox txtPlates;
        private Label label69;
        private Panel panel19;
        private Label label58;
        private RadioButton optLightNo;
        private RadioButton optLightYes;
        private TextBox txtRoad;
        private Label label59;
        private TextBox txtTraffic;
        private Label lblTraffic;
        private TextBox txtRateReason;
        private Label label63;
        private ListBox lstRate;
        private Label label64;
        private Panel panel18;
        private Label label53;
        private RadioButton optDashNo;
        private RadioButton optDashYes;
        private TextBox txtName;
        private Label label54;
        private TextBox txtResult;
        private Label label55;
        private TextBox txtNotice;
        private Label label56;
        private TextBox txtCivDetail;
        private Label label57;
        private MaskedTextBox txtTime;
        private MaskedTextBox txtDate;
        private Panel panel14;
        private Label label38;
        private RadioButton optSeeNo;
        private RadioButton optSeeYes;
        private ListBox lstMembers;
        private Label label39;
        private TextBox txtLength;
        private Label label40;
        private TextBox txtNature;
        private Label label43;
        private Label label45;
        private Label label46;
        private ComboBox cboType;
        private Label label47;
        private TextBox txtReportYear;
        private Label label48;
        private TextBox txtReportNo;
        private Label label49;
        private Button cmdCancel;
        private Button cmdSave;
        private Label lblStatus;
        private Label label1;
        private ComboBox cboArea;
        private Label label2;
        private GroupBox groupBox1;
        private CheckBox chkComplete;
        private Label label4;
        private ComboBox cboMember;
        private Button cmdSubmit;
        private Control hidden_ApprovalForUserID = new Control();
        private Label label3;
        /// <summary>
        /// Latitude and longitude are kept as text in these two hidden controls.
        /// lnkGeographicalLocation shows them joined, and the location selector reads them back
        /// with float.TryParse.
        /// </summary>
        private Control hidden_ReportLocationLatitude = new Control();
        private Control hidden_ReportLocationLongitude = new Control();
        private LinkLabel lnkGeographicalLocation;

        public frmIncidentReport()
        {
            // InitializeComponent must run first so the designer controls exist. The hidden
            // controls already exist from their field initializers, so they can be added right
            // after.
            this.InitializeComponent();

            // Adding the hidden controls to Controls lets them bind like any other field.
            // ApprovalForUserID and the two coordinates have no visible editor, so these controls
            // hold their text.
            this.Controls.Add(this.hidden_ApprovalForUserID);
            this.Controls.Add(this.hidden_ReportLocationLatitude);
            this.Controls.Add(this.hidden_ReportLocationLongitude);
        }

        #region DataForm Implementations

        /// <summary>
        /// Names IncidentReport as the data object type this form binds to.
        /// </summary>
        public override Type DataObjectType => typeof(IncidentReport);

        /// <summary>
        /// The list entries filled here must already exist when SetControlValueOnForm tries to
        /// select stored values in lstMembers, cboMember and cboArea.
        /// </summary>
        public override void OnInitialize()
        {
            // Each Tag is a new dictionary with a single "datafield" key naming the IncidentReport
            // property that the control maps to.
            this.hidden_ApprovalForUserID.Tag = new Dictionary<string, string>() { { "datafield" , "ApprovalForUserID" } };
            // Visible is false, so the control never shows even though it sits in the form's
            // Controls.
            this.hidden_ApprovalForUserID.Visible = false;
            this.hidden_ReportLocationLatitude.Tag = new Dictionary<string, string>() { { "datafield", "ReportLocationLatitude" } };
            this.hidden_ReportLocationLatitude.Visible = false;
            this.hidden_ReportLocationLongitude.Tag = new Dictionary<string, string>() { { "datafield", "ReportLocationLongitude" } };
            this.hidden_ReportLocationLongitude.Visible = false;

            this.txtReportNo.Tag = new Dictionary<string, string>() { { "datafield", "ReportNo" } };
            this.txtReportYear.Tag = new Dictionary<string, string>() { { "datafield", "ReportYear" } };
            // cboType keeps the default editable drop-down style, so free text can be typed here
            // as well as picked from the list.
            this.cboType.Tag = new Dictionary<string, string>() { { "datafield", "ReportType" } };
            this.txtDate.Tag = new Dictionary<string, string>() { { "datafield", "Date" } };
            this.txtTime.Tag = new Dictionary<string, string>() { { "datafield", "Time" } };
            // Both radio buttons of each Yes/No pair carry the same field name, so the pair maps
            // to one property.
            this.optSeeYes.Tag = new Dictionary<string, string>() { { "datafield", "SeeEvent" } };
            this.optSeeNo.Tag = new Dictionary<string, string>() { { "datafield", "SeeEvent" } };
            this.txtNature.Tag = new Dictionary<string, string>() { { "datafield", "Location" } };
            // Area is bound as the selected entry's text, not its DivisionID.
            // SetControlValueOnForm matches stored areas by that text.
            this.cboArea.Tag = new Dictionary<string, string>() { { "datafield", "Area" } };
            this.txtLength.Tag = new Dictionary<string, string>() { { "datafield", "Length" } };
            // Involved is held as one comma-joined string of member names. PreValidate builds it
            // and SetControlValueOnForm splits it.
            this.lstMembers.Tag = new Dictionary<string, string>() { { "datafield", "Involved" } };
            this.optDashYes.Tag = new Dictionary<string, string>() { { "datafield", "HasDashcam" } };
            this.optDashNo.Tag = new Dictionary<string, string>() { { "datafield", "HasDashcam" } };
            this.txtCivDetail.Tag = new Dictionary<string, string>() { { "datafield", "Civilians" } };
            this.txtNotice.Tag = new Dictionary<string, string>() { { "datafield", "Notice" } };
            this.txtResult.Tag = new Dictionary<string, string>() { { "datafield", "Result" } };
            this.txtName.Tag = new Dictionary<string, string>() { { "datafield", "Names" } };
            // lstRate is filled in the designer with the items "1" to "10".
            this.lstRate.Tag = new Dictionary<string, string>() { { "datafield", "Rate" } };
            this.txtRateReason.Tag = new Dictionary<string, string>() { { "datafield", "RateReason" } };
            this.optLightYes.Tag = new Dictionary<string, string>() { { "datafield", "UseLights" } };
            this.optLightNo.Tag = new Dictionary<string, string>() { { "datafield", "UseLights" } };
            this.txtTraffic.Tag = new Dictionary<string, string>() { { "datafield", "Traffic" } };
            this.txtRoad.Tag = new Dictionary<string, string>() { { "datafield", "Road" } };
            this.txtPlates.Tag = new Dictionary<string, string>() { { "datafield", "Plates" } };
            // lblStatus is bound for display only. SetControlValueOnForm styles it and shows or
            // hides cmdSubmit by status.
            this.lblStatus.Tag = new Dictionary<string, string>() { { "datafield", "Status" } };
            this.chkComplete.Tag = new Dictionary<string, string>() { { "datafield", "Complete" } };
            // CompletedByMemberID is a member ID rather than text. PreValidate and
            // SetControlValueOnForm translate it through MemberItem.
            this.cboMember.Tag = new Dictionary<string, string>() { { "datafield", "CompletedByMemberID" } };

            // Entries read "index - name" with index counting from 1 in the order Enum.GetValues
            // returns them, which is by underlying value. For example, the first member shows as
            // "1 - <display name>". Reordering or inserting enum members changes these labels.
            int index = 1;
            foreach(IncidentReport.ReportTypes rt in Enum.GetValues(typeof(IncidentReport.ReportTypes)))
            {
                string rtDisplay = Conversions.CamelCaseToDisplay(rt.ToString(), false);

                // An EnumCode attribute's FullName replaces the camel-case display text when
                // present.
                global::JalviLia.Base.Attributes.EnumCodeAttribute enumCodeAttr = typeof(IncidentReport.ReportTypes).GetField(rt.ToString()).GetCustomAttribute<global::JalviLia.Base.Attributes.EnumCodeAttribute>();
                if (enumCodeAttr != null)
                {
                    rtDisplay = enumCodeAttr.FullName;
                }

                this.cboType.Items.Add($"{index} - {rtDisplay}");
                ++index;
            }

            // Index 0 is the blank "no member" entry. chkComplete_CheckedChanged selects index 0
            // to clear the completer.
            this.cboMember.Items.Add(new MemberItem(null, string.Empty));
            // Members are sorted by FirstName. At load, lstMembers holds only names while
            // cboMember pairs each ID with its name after the blank entry, so the member at index
            // i in lstMembers sits at index i + 1 in cboMember.
            List<SearchOrder> sortOrder = new List<SearchOrder>();
            sortOrder.Add(new SearchOrder() {  FieldName = "FirstName" });
            foreach (Member m in Member.GetManyByQuery<Member>(null, sortOrder))
            {
                this.lstMembers.Items.Add(m.Name);
                this.cboMember.Items.Add(new MemberItem(m.MemberID, m.Name));
            }

            // The blank area sits first and the "<enter custom area>" entry (-2) always sits last.
            // Custom areas (-1) are inserted just before that last entry.
            this.cboArea.Items.Add(new AreaItem(null, string.Empty));
            // No sort order is passed, so divisions appear in the order the query returns them.
            foreach (Division d in Division.GetManyByQuery<Division>(null, null))
            {
                this.cboArea.Items.Add(new AreaItem(d.DivisionID, d.Name));
            }
            // -2 marks the sentinel entry. cboArea_SelectedIndexChanged recognizes it by its text,
            // not by this ID.
            this.cboArea.Items.Add(new AreaItem(-2L, "<enter custom area>"));
        }

        public override void PostInitialize()
        {
            // New reports get the next number for the current year. Forcing validation pushes the
            // filled-in text into the data object, which typing alone would do.
            if (this.CurrentViewMode == ViewMode.New)
            {
                // DateTime.Now.Year.ToString() and the "yyyy" format give the same text for any
                // four-digit year, so the number is requested for the same year that is shown.
                this.txtReportNo.Text = IncidentReport.GetNextReportNumber(DateTime.Now.Year.ToString()).ToString();
                this.txtReportYear.Text = DateTime.Now.ToString("yyyy");
                this.ForceControlValidation(this.txtReportNo);
                this.ForceControlValidation(this.txtReportYear);

                // Set the Approval-For User ID
                this.hidden_ApprovalForUserID.Text = Program.CurrentUserID.Value.ToString();
                // CurrentUserID is nullable, and .Value requires it to hold a value when a new
                // report opens.
                this.ForceControlValidation(this.hidden_ApprovalForUserID);

                // Submit is shown here for new reports. For loaded reports, SetControlValueOnForm
                // decides from the status.
                this.cmdSubmit.Visible = true;
            }

            // The completer can only be picked once the report is marked complete.
            if (!this.chkComplete.Checked)
            {
                // This only disables the combo. chkComplete_CheckedChanged is what enables it
                // again, and it also applies the denied-field check.
                this.cboMember.Enabled = false;
            }
        }
        #endregion

        private void cmdSave_Click(object sender, EventArgs e)
        {
            // Set only on the Complete path, so Submit runs after Save only when the user agreed
            // to that.
            bool autoSubmit = false;

            // Saving a report whose status is already Complete also submits it. The user must
            // answer Yes or have suppressed the prompt, otherwise nothing is saved.
            if (this.lblStatus.Text == "Complete")
            {
                // The fixed Guid keys this particular prompt, so suppressing it applies to this
                // warning only.
                var saveComplete = SuppressibleMessageBox.ShowSuppressableDialog(new Guid("61A86B4F-5C33-43FF-868B-50E2F82DF010"),
                                                                    "Incident Report Complete Save Warning",
                                                                    "Editing and saving will automatically submit this Incident Report for submission.  Continue?",
                                                                    "Warning",
                                                                    SuppressibleMessageBox.Buttons.YesNo,
                                                                    SuppressibleMessageBox.Type.Warning,
                                                                    false);
                if (saveComplete != SuppressibleMessageBox.SuppressableMessageBoxResult.Yes &&
                    saveComplete != SuppressibleMessageBox.SuppressableMessageBoxResult.Suppressed)
                {
                    return;
                }

                autoSubmit = true;
            }

            // When Save returns false the form stays open, and DialogResult and Close are reached
            // only after a true result.
            if (this.Save())
            {
                // The approval user is reset to whoever is saving before Submit runs.
                if (autoSubmit)
                {
                    // Set the Approval-For User ID
                    this.hidden_ApprovalForUserID.Text = Program.CurrentUserID.Value.ToString();
                    this.ForceControlValidation(this.hidden_ApprovalForUserID);

                    // Submit is invoked by name on the bound data object, so renaming that method
                    // breaks this call only at run time.
                    this.CallMethodOnDataObject("Submit");
                }

                // cmdSubmit_Click reads this OK after PerformClick to decide whether to call
                // Submit itself.
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
        }

        /// <summary>
        /// Receives a field name and the value guessed from its control, and returns the value to
        /// use instead. Values that are not strings pass through unchanged.
        /// </summary>
        public override object PreValidate(string dataField, object guessedValue)
        {
            if (guessedValue is string)
            {
                var guessedString = ((string)guessedValue);
                // These are the masked boxes' empty prompts. Blank date or time becomes the
                // default DateTime (year 1) rather than a parse failure.
                if ((dataField == "Date" && guessedString == "  /  /") ||
                    (dataField == "Time" && guessedString == "  :"))
                {
                    // This is the default DateTime, midnight of year 1, written in the current
                    // culture's format.
                    return (new DateTime()).ToString();
                }
                else if (dataField == "Involved")
                {
                    // The guessed text is discarded and the value is rebuilt from the selected
                    // names in list order. For example, selecting A and B gives "A,B", and no
                    // selection gives an empty string.
                    guessedString = "";
                    for (int i = 0; i < this.lstMembers.SelectedItems.Count; ++i)
                    {
                        if (i != 0)
                        {
                            guessedString += ",";
                        }

                        // No space follows the comma, matching the plain Split(',') used when the
                        // value is loaded.
                        guessedString += this.lstMembers.SelectedItems[i].ToString();
                    }
                }
                else if (dataField == "CompletedByMemberID" && cboMember.SelectedItem != null)
                {
                    // The blank entry's MemberID is null, and a null long? gives an empty string
                    // from ToString. With no selection at all, the guessed text is returned as it
                    // was.
                    guessedString = ((MemberItem)this.cboMember.SelectedItem).MemberID.ToString();
                }
                else if (dataField == "Complete")
                {
                    // Checked.ToString gives "True" or "False", whatever the check box's text
                    // shows.
                    guessedString = chkComplete.Checked.ToString();
                }

                return guessedString;
            }
            else
            {
                return guessedValue;
            }
        }

        /// <summary>
        /// Only chkComplete, and lstMembers with an empty value, skip the base call. Every other
        /// case runs its branch and then reaches base.SetControlValueOnForm.
        /// </summary>
        public override void SetControlValueOnForm(Control controlToSet, object valueToSet)
        {
            // Stored names missing from the list are added first so the selection can still be
            // shown. This branch returns without calling the base.
            if (controlToSet == this.lstMembers)
            {
                // The cast requires the Involved value to be a string or null.
                string val = (string)valueToSet;
                if (val == null || val == string.Empty)
                {
                    return;
                }

                // An empty value returns before this point, so the list keeps no selection.
                foreach (string s in val.Split(','))
                {
                    // Contains compares strings by equality, so a name already in the list is
                    // selected rather than added a second time.
                    if (!this.lstMembers.Items.Contains(s))
                    {
                        this.lstMembers.Items.Add(s);
                    }

                    this.lstMembers.SelectedItems.Add(s);
                }
            }
            // A stored area that matches no entry's text is kept as a custom (-1) entry before the
            // last item. The base call below can then select it.
            if (controlToSet == this.cboArea)
            {
                // A null area becomes empty text, which matches the blank first entry, so no
                // custom entry is inserted for it.
                string val = (string)valueToSet ?? string.Empty;
                if (!this.cboArea.Items.OfType<AreaItem>().Any(ai => ai.ToString() == val))
                {
                    // Count - 1 is the sentinel's index, so the new entry lands just before it.
                    // For example, with the blank entry, 3 divisions and the sentinel (5 items),
                    // it is inserted at index 4.
                    this.cboArea.Items.Insert(this.cboArea.Items.Count - 1, new AreaItem(-1L, val));
                }
            }
            // valueToSet must be a boxed long or null for the (long?) cast. The base call
            // afterwards still runs for this combo.
            if (controlToSet == this.cboMember)
            {
                // Lookup is by MemberID. An ID not in the list selects nothing.
                this.cboMember.SelectedItem = this.cboMember.Items.Cast<MemberItem>().Where(mi => mi.MemberID == (long?)valueToSet).FirstOrDefault();
            }
            // Setting Checked raises chkComplete_CheckedChanged, which ignores it while
            // initializing. Returning here skips the base.
            if (controlToSet == this.chkComplete)
            {
                // The cast needs a non-null bool.
                this.chkComplete.Checked = (bool)valueToSet;
                return;
            }
            else if(controlToSet == this.lblStatus)
            {
                // Values of any other type skip the styling and leave cmdSubmit's visibility as it
                // was, but the base call still runs.
                if(valueToSet is IncidentReport.Statuses status)
                {
                    // A denied status is styled as a link; clicking it shows the deny reason.
                    if(status == IncidentReport.Statuses.Denied)
                    {
                        // The new Font copies the current font with Underline as its only style.
                        this.lblStatus.Font = new Font(this.lblStatus.Font, FontStyle.Underline);
                        this.lblStatus.ForeColor = Color.Blue;
                        this.lblStatus.Cursor = Cursors.Hand;
                    }

                    // Submit is offered only while the report is Unsubmitted or Denied.
                    this.cmdSubmit.Visible = status == IncidentReport.Statuses.Unsubmitted || status == IncidentReport.Statuses.Denied;
                }
            }

            base.SetControlValueOnForm(controlToSet, valueToSet);

            // This runs after the base call so the hidden control's Text already holds the new
            // value. The link shows coordinates only once both halves are present.
            if(controlToSet == this.hidden_ReportLocationLatitude || controlToSet == this.hidden_ReportLocationLongitude)
            {
                // lnkGeographicalLocation_LinkClicked applies the same display rule, so a change
                // to the format has to be made in both places.
                if (!string.IsNullOrEmpty(this.hidden_ReportLocationLatitude.Text) && !string.IsNullOrEmpty(this.hidden_ReportLocationLongitude.Text))
                {                                                                                                                                        //  latitude        longitude
                    this.lnkGeographicalLocation.Text = this.hidden_ReportLocationLatitude.Text + ", " + this.hidden_ReportLocationLongitude.Text; // "00.0000, -99.9999"
                }
                else
                {
                    this.lnkGeographicalLocation.Text = "None Selected";
                }
            }
        }

        private void cmdCancel_Click(object sender, EventArgs e)
        {
            // Close then ends the dialog with Cancel as its result.
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void chkComplete_CheckedChanged(object sender, EventArgs e)
        {
            // Loading a saved report must not reset or overwrite the stored completer.
            if (this.IsInitalizing)
            {
                return;
            }

            // Denied fields are read from the cache each time the box changes, for all of the
            // user's current security groups.
            var deniedFields = Cache.GetCache<DeniedFieldCache>().GetDeniedFieldsForSecurityGroups(Program.CurrentSecurityGroups);
            // The field counts as denied only when every one of the user's security groups denies
            // it. This assumes at most one matching entry per group. For example, in 2 groups with
            // 1 denial, the box stays enabled.
            bool cboMemberDenied = deniedFields.Where(df => df.Schema == "IR" &&
                                                            df.Object == "IncidentReport" &&
                                                            df.Field == "CompletedByMemberID").Count() == Program.CurrentSecurityGroups.Count;

            // Unchecking disables the combo in every case. Checking enables it unless the field is
            // denied. For example, when the box is checked and the field is denied in both of 2
            // groups, the combo stays disabled.
            this.cboMember.Enabled = this.chkComplete.Checked && !cboMemberDenied;
            if (!this.chkComplete.Checked)
            {
                // Index 0 is the blank MemberItem added first in OnInitialize, so the completer ID
                // becomes null.
                this.cboMember.SelectedIndex = 0;
                this.ForceControlValidation(this.cboMember);
            }
            else
            {
                // Set the value of the content to the person performing the submission
                // Otherwise if the member does not have permission to alter the CompletedByMember that field will not updated
                this.cboMember.SelectedItem = this.cboMember.Items.Cast<MemberItem>().Where(mi => mi.MemberID == Member.GetMemberIDForUserID(Program.CurrentUserID)).FirstOrDefault();
                // If no entry matches the current user's member ID, SelectedItem becomes null, and
                // PreValidate then leaves the guessed text unchanged.
                this.ForceControlValidation(this.cboMember);
            }
        }

        private void lblStatus_Click(object sender, EventArgs e)
        {
            // Matches on the displayed text, so clicks on any other status do nothing.
            if(this.lblStatus.Text == "Denied")
            {
                // DenyReason is read from the data object by property name. It has no control of
                // its own on this form.
                string denyReason = this.GetValue<string>(nameof(IncidentReport.DenyReason));
                MessageBox.Show("Denied Reason:\n\n" + denyReason, "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void cmdSubmit_Click(object sender, EventArgs e)
        {
            // The approval user is set before saving so it is stored with the report.
            this.hidden_ApprovalForUserID.Text = Program.CurrentUserID.Value.ToString();
            this.ForceControlValidation(this.hidden_ApprovalForUserID);
            // A successful save sets DialogResult to OK and closes the form but the data object
            // remains readable. A save that fails or is declined leaves the form open, and Submit
            // is skipped then.
            this.cmdSave.PerformClick();

            if (this.DialogResult == DialogResult.OK)
            {
                this.CallMethodOnDataObject("Submit");
            }
        }

        private void cboArea_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only the last "<enter custom area>" entry opens the prompt. Re-selecting the
            // inserted custom entry below re-enters here and returns.
            if (this.cboArea.SelectedItem.ToString() != "<enter custom area>")
            {
                return;
            }

            // At most one custom (-1) entry exists. Its text prefills the prompt.
            AreaItem customArea = this.cboArea.Items.OfType<AreaItem>().FirstOrDefault(ai => ai.DivisionID == -1L);

            // result is a pair: Item1 is the dialog result and Item2 is the entered text. The
            // prefill is null when no custom entry exists yet.
            var result = DialogBox.ShowDialog("Enter custom area name:", "Custom Area", customArea?.ToString());
            if (result.Item1 != DialogResult.OK)
            {
                // On cancel, the selection falls back to the blank first entry so the sentinel is
                // never left selected.
                this.cboArea.SelectedItem = this.cboArea.Items[0];
                // Forcing validation stores the blank entry's empty text as the area.
                this.ForceControlValidation(this.cboArea);
                return;
            }

            // The old custom entry is replaced rather than added to, keeping one custom entry
            // before the sentinel.
            if (customArea != null)
            {
                this.cboArea.Items.Remove(customArea);
            }
            // The entered text is used exactly as typed, and later loads match it on ToString in
            // the same form.
            customArea = new AreaItem(-1L, result.Item2);
            this.cboArea.Items.Insert(this.cboArea.Items.Count - 1, customArea);
            this.cboArea.SelectedItem = customArea;
            // The area is saved as this entry's text, not as its DivisionID.
            this.ForceControlValidation(this.cboArea);
        }

        /// <summary>
        /// The using declaration disposes the selector when this handler ends, after its
        /// coordinates have been read.
        /// </summary>
        private void lnkGeographicalLocation_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            using frmLocationSelector locationSelector = new frmLocationSelector();

            // Unparsable or empty coordinates leave the selector's own starting position.
            if(float.TryParse(this.hidden_ReportLocationLatitude.Text, out float latitude))
            {
                // Parsing uses the current culture, the same one float.ToString uses when the
                // coordinates are written back below.
                locationSelector.Latitude = latitude;
            }

            if (float.TryParse(this.hidden_ReportLocationLongitude.Text, out float longitude))
            {
                locationSelector.Longitude = longitude;
            }

            locationSelector.ShowDialog();
            // Only an OK result changes the stored coordinates. A null result from the selector
            // clears the text and shows "None Selected".
            if(locationSelector.DialogResult == DialogResult.OK)
            {
                this.hidden_ReportLocationLatitude.Text = locationSelector.Latitude?.ToString();
                this.hidden_ReportLocationLongitude.Text = locationSelector.Longitude?.ToString();
                // Both coordinates are validated so the data object receives each one, including
                // an empty value.
                this.ForceControlValidation(this.hidden_ReportLocationLatitude);
                this.ForceControlValidation(this.hidden_ReportLocationLongitude);

                if (!string.IsNullOrEmpty(this.hidden_ReportLocationLatitude.Text) && !string.IsNullOrEmpty(this.hidden_ReportLocationLongitude.Text))
                {
                                                                                                                                                        //  latitude        longitude
                    this.lnkGeographicalLocation.Text = this.hidden_ReportLocationLatitude.Text + ", " + this.hidden_ReportLocationLongitude.Text; // "00.0000, -99.9999"
                }
                else
                {
                    this.lnkGeographicalLocation.Text = "None Selected";
                }
            }
        }

        #region Helper Classes

        /// <summary>
        /// Combo entry pairing a member ID with its name. ToString is the displayed text, and null
        /// text shows as empty.
        /// </summary>
        private class MemberItem
        {
            /// <summary>
            /// Both fields are set once in the constructor and never change afterwards.
            /// </summary>
            long? _memberID;
            string _text;

            public MemberItem(long? memberID, string text)
            {
                this._memberID = memberID;
                this._text = text;
            }

            public long? MemberID => this._memberID;

            public override string ToString()
            {
                // The ComboBox shows this text, so the blank entry appears as an empty line.
                return this._text ?? string.Empty;
            }
        }

        /// <summary>
        /// Combo entry for an area. DivisionID is a division's ID, null for blank, -1 for custom
        /// text or -2 for the "&lt;enter custom area&gt;" entry. Matching against stored values is
        /// done on ToString.
        /// </summary>
        private class AreaItem
        {
            /// <summary>
            /// Both fields are set once in the constructor and never change afterwards.
            /// </summary>
            long? _divisionID;
            string _text;

            public AreaItem(long? divisionID, string text)
            {
                this._divisionID = divisionID;
                this._text = text;
            }

            public long? DivisionID => this._divisionID;

            public override string ToString()
            {
                // SetControlValueOnForm and cboArea_SelectedIndexChanged compare this text, so
                // entries with equal text cannot be told apart there.
                return this._text ?? string.Empty;
            }
        }
        #endregion

        #region Initialization Code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components owns the ErrorProvider created with it in InitializeComponent, so
            // disposing components also releases that provider.
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmIncidentReport));
            this.errorProvider = new ErrorProvider(this.components);
            this.pnlMain = new Panel();
            this.lnkGeographicalLocation = new LinkLabel();
            this.label3 = new Label();
            this.txtPlates = new TextBox();
            this.label69 = new Label();
            this.panel19 = new Panel();
            this.label58 = new Label();
            this.optLightNo = new RadioButton();
            this.optLightYes = new RadioButton();
            this.txtRoad = new TextBox();
            this.label59 = new Label();
            this.txtTraffic = new TextBox();
            this.lblTraffic = new Label();
            this.txtRateReason = new TextBox();
            this.label63 = new Label();
            this.lstRate = new ListBox();
            this.label64 = new Label();
            this.panel18 = new Panel();
            this.label53 = new Label();
            this.optDashNo = new RadioButton();
            this.optDashYes = new RadioButton();
            this.txtName = new TextBox();
            this.label54 = new Label();
            this.txtResult = new TextBox();
            this.label55 = new Label();
            this.txtNotice = new TextBox();
            this.label56 = new Label();
            this.txtCivDetail = new TextBox();
            this.label57 = new Label();
            this.txtTime = new MaskedTextBox();
            this.txtDate = new MaskedTextBox();
            this.panel14 = new Panel();
            this.label38 = new Label();
            this.optSeeNo = new RadioButton();
            this.optSeeYes = new RadioButton();
            this.lstMembers = new ListBox();
            this.label39 = new Label();
            this.txtLength = new TextBox();
            this.label40 = new Label();
            this.txtNature = new TextBox();
            this.label43 = new Label();
            this.label45 = new Label();
            this.label46 = new Label();
            this.cboArea = new ComboBox();
            this.label2 = new Label();
            this.cboType = new ComboBox();
            this.label47 = new Label();
            this.txtReportYear = new TextBox();
            this.label48 = new Label();
            this.txtReportNo = new TextBox();
            this.label49 = new Label();
            this.cmdSave = new Button();
            this.cmdCancel = new Button();
            this.label1 = new Label();
            this.lblStatus = new Label();
            this.groupBox1 = new GroupBox();
            this.cboMember = new ComboBox();
            this.label4 = new Label();
            this.chkComplete = new CheckBox();
            this.cmdSubmit = new Button();
            ((ISupportInitialize)(this.errorProvider)).BeginInit();
            this.pnlMain.SuspendLayout();
            this.panel19.SuspendLayout();
            this.panel18.SuspendLayout();
            this.panel14.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // errorProvider
            // 
            this.errorProvider.BlinkStyle = ErrorBlinkStyle.NeverBlink;
            this.errorProvider.ContainerControl = this;
            // 
            // pnlMain
            // 
            this.pnlMain.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.pnlMain.AutoScroll = true;
            this.pnlMain.Controls.Add(this.lnkGeographicalLocation);
            this.pnlMain.Controls.Add(this.label3);
            this.pnlMain.Controls.Add(this.txtPlates);
            this.pnlMain.Controls.Add(this.label69);
            this.pnlMain.Controls.Add(this.panel19);
            this.pnlMain.Controls.Add(this.txtRoad);
            this.pnlMain.Controls.Add(this.label59);
            this.pnlMain.Controls.Add(this.txtTraffic);
            this.pnlMain.Controls.Add(this.lblTraffic);
            this.pnlMain.Controls.Add(this.txtRateReason);
            this.pnlMain.Controls.Add(this.label63);
            this.pnlMain.Controls.Add(this.lstRate);
            this.pnlMain.Controls.Add(this.label64);
            this.pnlMain.Controls.Add(this.panel18);
            this.pnlMain.Controls.Add(this.txtName);
            this.pnlMain.Controls.Add(this.label54);
            this.pnlMain.Controls.Add(this.txtResult);
            this.pnlMain.Controls.Add(this.label55);
            this.pnlMain.Controls.Add(this.txtNotice);
            this.pnlMain.Controls.Add(this.label56);
            this.pnlMain.Controls.Add(this.txtCivDetail);
            this.pnlMain.Controls.Add(this.label57);
            this.pnlMain.Controls.Add(this.txtTime);
            this.pnlMain.Controls.Add(this.txtDate);
            this.pnlMain.Controls.Add(this.panel14);
            this.pnlMain.Controls.Add(this.lstMembers);
            this.pnlMain.Controls.Add(this.label39);
            this.pnlMain.Controls.Add(this.txtLength);
            this.pnlMain.Controls.Add(this.label40);
            this.pnlMain.Controls.Add(this.txtNature);
            this.pnlMain.Controls.Add(this.label43);
            this.pnlMain.Controls.Add(this.label45);
            this.pnlMain.Controls.Add(this.label46);
            this.pnlMain.Controls.Add(this.cboArea);
            this.pnlMain.Controls.Add(this.label2);
            this.pnlMain.Controls.Add(this.cboType);
            this.pnlMain.Controls.Add(this.label47);
            this.pnlMain.Controls.Add(this.txtReportYear);
            this.pnlMain.Controls.Add(this.label48);
            this.pnlMain.Controls.Add(this.txtReportNo);
            this.pnlMain.Controls.Add(this.label49);
            this.pnlMain.Location = new System.Drawing.Point(0, 0);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(451, 351);
            this.pnlMain.TabIndex = 0;
            // 
            // lnkGeographicalLocation
            // 
            this.lnkGeographicalLocation.BorderStyle = BorderStyle.FixedSingle;
            this.lnkGeographicalLocation.Location = new System.Drawing.Point(148, 177);
            this.lnkGeographicalLocation.Name = "lnkGeographicalLocation";
            this.lnkGeographicalLocation.Size = new System.Drawing.Size(268, 20);
            this.lnkGeographicalLocation.TabIndex = 78;
            this.lnkGeographicalLocation.TabStop = true;
            this.lnkGeographicalLocation.Text = "None Selected";
            this.lnkGeographicalLocation.TextAlign = ContentAlignment.MiddleLeft;
            this.lnkGeographicalLocation.LinkClicked += new LinkLabelLinkClickedEventHandler(this.lnkGeographicalLocation_LinkClicked);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(9, 181);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(117, 13);
            this.label3.TabIndex = 77;
            this.label3.Text = "Geographical Location:";
            // 
            // txtPlates
            // 
            this.txtPlates.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.txtPlates.Location = new System.Drawing.Point(89, 840);
            this.txtPlates.Multiline = true;
            this.txtPlates.Name = "txtPlates";
            this.txtPlates.ScrollBars = ScrollBars.Vertical;
            this.txtPlates.Size = new System.Drawing.Size(326, 40);
            this.txtPlates.TabIndex = 35;
            // 
            // label69
            // 
            this.label69.AutoSize = true;
            this.label69.Location = new System.Drawing.Point(9, 843);
            this.label69.Name = "label69";
            this.label69.Size = new System.Drawing.Size(81, 13);
            this.label69.TabIndex = 2;
            this.label69.Text = "License plate(s)";
            // 
            // panel19
            // 
            this.panel19.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.panel19.Controls.Add(this.label58);
            this.panel19.Controls.Add(this.optLightNo);
            this.panel19.Controls.Add(this.optLightYes);
            this.panel19.Location = new System.Drawing.Point(14, 683);
            this.panel19.Name = "panel19";
            this.panel19.Size = new System.Drawing.Size(403, 33);
            this.panel19.TabIndex = 25;
            // 
            // label58
            // 
            this.label58.Anchor = AnchorStyles.None;
            this.label58.AutoSize = true;
            this.label58.Location = new System.Drawing.Point(108, 0);
            this.label58.Name = "label58";
            this.label58.Size = new System.Drawing.Size(187, 13);
            this.label58.TabIndex = 39;
            this.label58.Text = "Did member(s) use any warning lights?";
            // 
            // optLightNo
            // 
            this.optLightNo.Anchor = AnchorStyles.None;
            this.optLightNo.AutoSize = true;
            this.optLightNo.Location = new System.Drawing.Point(225, 16);
            this.optLightNo.Name = "optLightNo";
            this.optLightNo.Size = new System.Drawing.Size(39, 17);
            this.optLightNo.TabIndex = 1;
            this.optLightNo.Text = "No";
            this.optLightNo.UseVisualStyleBackColor = true;
            // 
            // optLightYes
            // 
            this.optLightYes.Anchor = AnchorStyles.None;
            this.optLightYes.AutoSize = true;
            this.optLightYes.Location = new System.Drawing.Point(140, 16);
            this.optLightYes.Name = "optLightYes";
            this.optLightYes.Size = new System.Drawing.Size(43, 17);
            this.optLightYes.TabIndex = 0;
            this.optLightYes.Text = "Yes";
            this.optLightYes.UseVisualStyleBackColor = true;
            // 
            // txtRoad
            // 
            this.txtRoad.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.txtRoad.Location = new System.Drawing.Point(12, 794);
            this.txtRoad.Multiline = true;
            this.txtRoad.Name = "txtRoad";
            this.txtRoad.ScrollBars = ScrollBars.Vertical;
            this.txtRoad.Size = new System.Drawing.Size(403, 40);
            this.txtRoad.TabIndex = 30;
            // 
            // label59
            // 
            this.label59.AutoSize = true;
            this.label59.Location = new System.Drawing.Point(9, 778);
            this.label59.Name = "label59";
            this.label59.Size = new System.Drawing.Size(147, 13);
            this.label59.TabIndex = 76;
            this.label59.Text = "Weather and road conditions:";
            // 
            // txtTraffic
            // 
            this.txtTraffic.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.txtTraffic.Location = new System.Drawing.Point(12, 735);
            this.txtTraffic.Multiline = true;
            this.txtTraffic.Name = "txtTraffic";
            this.txtTraffic.ScrollBars = ScrollBars.Vertical;
            this.txtTraffic.Size = new System.Drawing.Size(403, 40);
            this.txtTraffic.TabIndex = 29;
            // 
            // lblTraffic
            // 
            this.lblTraffic.AutoSize = true;
            this.lblTraffic.Location = new System.Drawing.Point(9, 719);
            this.lblTraffic.Name = "lblTraffic";
            this.lblTraffic.Size = new System.Drawing.Size(112, 13);
            this.lblTraffic.TabIndex = 75;
            this.lblTraffic.Text = "Traffic amount/speed:";
            // 
            // txtRateReason
            // 
            this.txtRateReason.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.txtRateReason.Location = new System.Drawing.Point(12, 640);
            this.txtRateReason.Multiline = true;
            this.txtRateReason.Name = "txtRateReason";
            this.txtRateReason.ScrollBars = ScrollBars.Vertical;
            this.txtRateReason.Size = new System.Drawing.Size(403, 40);
            this.txtRateReason.TabIndex = 24;
            // 
            // label63
            // 
            this.label63.AutoSize = true;
            this.label63.Location = new System.Drawing.Point(9, 624);
            this.label63.Name = "label63";
            this.label63.Size = new System.Drawing.Size(165, 13);
            this.label63.TabIndex = 72;
            this.label63.Text = "Why would you give it this rating?";
            // 
            // lstRate
            // 
            this.lstRate.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.lstRate.FormattingEnabled = true;
            this.lstRate.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8",
            "9",
            "10"});
            this.lstRate.Location = new System.Drawing.Point(12, 578);
            this.lstRate.Name = "lstRate";
            this.lstRate.Size = new System.Drawing.Size(409, 43);
            this.lstRate.TabIndex = 23;
            // 
            // label64
            // 
            this.label64.AutoSize = true;
            this.label64.Location = new System.Drawing.Point(9, 562);
            this.label64.Name = "label64";
            this.label64.Size = new System.Drawing.Size(326, 13);
            this.label64.TabIndex = 71;
            this.label64.Text = "Rate this event 1-10 (1 = not suspicious, 10 = extremely suspicious):";
            // 
            // panel18
            // 
            this.panel18.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.panel18.Controls.Add(this.label53);
            this.panel18.Controls.Add(this.optDashNo);
            this.panel18.Controls.Add(this.optDashYes);
            this.panel18.Location = new System.Drawing.Point(68, 290);
            this.panel18.Name = "panel18";
            this.panel18.Size = new System.Drawing.Size(298, 33);
            this.panel18.TabIndex = 15;
            // 
            // label53
            // 
            this.label53.Anchor = AnchorStyles.None;
            this.label53.AutoSize = true;
            this.label53.Location = new System.Drawing.Point(101, 0);
            this.label53.Name = "label53";
            this.label53.Size = new System.Drawing.Size(97, 13);
            this.label53.TabIndex = 0;
            this.label53.Text = "Dashcam footage?";
            // 
            // optDashNo
            // 
            this.optDashNo.Anchor = AnchorStyles.None;
            this.optDashNo.AutoSize = true;
            this.optDashNo.Location = new System.Drawing.Point(173, 16);
            this.optDashNo.Name = "optDashNo";
            this.optDashNo.Size = new System.Drawing.Size(39, 17);
            this.optDashNo.TabIndex = 1;
            this.optDashNo.Text = "No";
            this.optDashNo.UseVisualStyleBackColor = true;
            // 
            // optDashYes
            // 
            this.optDashYes.Anchor = AnchorStyles.None;
            this.optDashYes.AutoSize = true;
            this.optDashYes.Location = new System.Drawing.Point(88, 16);
            this.optDashYes.Name = "optDashYes";
            this.optDashYes.Size = new System.Drawing.Size(43, 17);
            this.optDashYes.TabIndex = 0;
            this.optDashYes.Text = "Yes";
            this.optDashYes.UseVisualStyleBackColor = true;
            // 
            // txtName
            // 
            this.txtName.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.txtName.Location = new System.Drawing.Point(12, 519);
            this.txtName.Multiline = true;
            this.txtName.Name = "txtName";
            this.txtName.ScrollBars = ScrollBars.Vertical;
            this.txtName.Size = new System.Drawing.Size(403, 40);
            this.txtName.TabIndex = 21;
            // 
            // label54
            // 
            this.label54.AutoSize = true;
            this.label54.Location = new System.Drawing.Point(9, 503);
            this.label54.Name = "label54";
            this.label54.Size = new System.Drawing.Size(152, 13);
            this.label54.TabIndex = 63;
            this.label54.Text = "Name(s) of subject(s) involved:";
            // 
            // txtResult
            // 
            this.txtResult.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.txtResult.Location = new System.Drawing.Point(12, 460);
            this.txtResult.Multiline = true;
            this.txtResult.Name = "txtResult";
            this.txtResult.ScrollBars = ScrollBars.Vertical;
            this.txtResult.Size = new System.Drawing.Size(403, 40);
            this.txtResult.TabIndex = 20;
            // 
            // label55
            // 
            this.label55.AutoSize = true;
            this.label55.Location = new System.Drawing.Point(9, 444);
            this.label55.Name = "label55";
            this.label55.Size = new System.Drawing.Size(150, 13);
            this.label55.TabIndex = 62;
            this.label55.Text = "What resulted from the event?";
            // 
            // txtNotice
            // 
            this.txtNotice.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.txtNotice.Location = new System.Drawing.Point(12, 401);
            this.txtNotice.Multiline = true;
            this.txtNotice.Name = "txtNotice";
            this.txtNotice.ScrollBars = ScrollBars.Vertical;
            this.txtNotice.Size = new System.Drawing.Size(403, 40);
            this.txtNotice.TabIndex = 17;
            // 
            // label56
            // 
            this.label56.AutoSize = true;
            this.label56.Location = new System.Drawing.Point(9, 385);
            this.label56.Name = "label56";
            this.label56.Size = new System.Drawing.Size(190, 13);
            this.label56.TabIndex = 61;
            this.label56.Text = "What caused you to notice this event?";
            // 
            // txtCivDetail
            // 
            this.txtCivDetail.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.txtCivDetail.Location = new System.Drawing.Point(12, 342);
            this.txtCivDetail.Multiline = true;
            this.txtCivDetail.Name = "txtCivDetail";
            this.txtCivDetail.ScrollBars = ScrollBars.Vertical;
            this.txtCivDetail.Size = new System.Drawing.Size(403, 40);
            this.txtCivDetail.TabIndex = 16;
            // 
            // label57
            // 
            this.label57.AutoSize = true;
            this.label57.Location = new System.Drawing.Point(9, 326);
            this.label57.Name = "label57";
            this.label57.Size = new System.Drawing.Size(138, 13);
            this.label57.TabIndex = 60;
            this.label57.Text = "Quick summary of contacts:";
            // 
            // txtTime
            // 
            this.txtTime.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.txtTime.Location = new System.Drawing.Point(290, 60);
            this.txtTime.Mask = "00:00";
            this.txtTime.Name = "txtTime";
            this.txtTime.Size = new System.Drawing.Size(125, 20);
            this.txtTime.TabIndex = 4;
            this.txtTime.ValidatingType = typeof(DateTime);
            // 
            // txtDate
            // 
            this.txtDate.Location = new System.Drawing.Point(85, 57);
            this.txtDate.Mask = "00/00/0000";
            this.txtDate.Name = "txtDate";
            this.txtDate.Size = new System.Drawing.Size(100, 20);
            this.txtDate.TabIndex = 3;
            this.txtDate.ValidatingType = typeof(DateTime);
            // 
            // panel14
            // 
            this.panel14.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.panel14.Controls.Add(this.label38);
            this.panel14.Controls.Add(this.optSeeNo);
            this.panel14.Controls.Add(this.optSeeYes);
            this.panel14.Location = new System.Drawing.Point(100, 86);
            this.panel14.Name = "panel14";
            this.panel14.Size = new System.Drawing.Size(226, 33);
            this.panel14.TabIndex = 5;
            // 
            // label38
            // 
            this.label38.Anchor = AnchorStyles.None;
            this.label38.AutoSize = true;
            this.label38.Location = new System.Drawing.Point(26, 0);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(174, 13);
            this.label38.TabIndex = 10;
            this.label38.Text = "Did the report writer see this event?";
            // 
            // optSeeNo
            // 
            this.optSeeNo.Anchor = AnchorStyles.None;
            this.optSeeNo.AutoSize = true;
            this.optSeeNo.Location = new System.Drawing.Point(144, 16);
            this.optSeeNo.Name = "optSeeNo";
            this.optSeeNo.Size = new System.Drawing.Size(39, 17);
            this.optSeeNo.TabIndex = 1;
            this.optSeeNo.TabStop = true;
            this.optSeeNo.Text = "No";
            this.optSeeNo.UseVisualStyleBackColor = true;
            // 
            // optSeeYes
            // 
            this.optSeeYes.Anchor = AnchorStyles.None;
            this.optSeeYes.AutoSize = true;
            this.optSeeYes.Location = new System.Drawing.Point(43, 16);
            this.optSeeYes.Name = "optSeeYes";
            this.optSeeYes.Size = new System.Drawing.Size(43, 17);
            this.optSeeYes.TabIndex = 0;
            this.optSeeYes.TabStop = true;
            this.optSeeYes.Text = "Yes";
            this.optSeeYes.UseVisualStyleBackColor = true;
            // 
            // lstMembers
            // 
            this.lstMembers.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.lstMembers.FormattingEnabled = true;
            this.lstMembers.Location = new System.Drawing.Point(148, 228);
            this.lstMembers.Name = "lstMembers";
            this.lstMembers.SelectionMode = SelectionMode.MultiSimple;
            this.lstMembers.Size = new System.Drawing.Size(267, 56);
            this.lstMembers.TabIndex = 13;
            // 
            // label39
            // 
            this.label39.AutoSize = true;
            this.label39.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label39.Location = new System.Drawing.Point(9, 227);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(97, 13);
            this.label39.TabIndex = 51;
            this.label39.Text = "Members Involved:";
            // 
            // txtLength
            // 
            this.txtLength.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.txtLength.Location = new System.Drawing.Point(148, 202);
            this.txtLength.Name = "txtLength";
            this.txtLength.Size = new System.Drawing.Size(267, 20);
            this.txtLength.TabIndex = 11;
            // 
            // label40
            // 
            this.label40.AutoSize = true;
            this.label40.Location = new System.Drawing.Point(9, 202);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(95, 13);
            this.label40.TabIndex = 50;
            this.label40.Text = "Duration of event?";
            // 
            // txtNature
            // 
            this.txtNature.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.txtNature.Location = new System.Drawing.Point(148, 152);
            this.txtNature.Name = "txtNature";
            this.txtNature.Size = new System.Drawing.Size(267, 20);
            this.txtNature.TabIndex = 8;
            // 
            // label43
            // 
            this.label43.AutoSize = true;
            this.label43.Location = new System.Drawing.Point(9, 152);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(131, 13);
            this.label43.TabIndex = 47;
            this.label43.Text = "Nature/Location of Event:";
            // 
            // label45
            // 
            this.label45.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.label45.AutoSize = true;
            this.label45.Location = new System.Drawing.Point(251, 63);
            this.label45.Name = "label45";
            this.label45.Size = new System.Drawing.Size(33, 13);
            this.label45.TabIndex = 40;
            this.label45.Text = "Time:";
            // 
            // label46
            // 
            this.label46.AutoSize = true;
            this.label46.Location = new System.Drawing.Point(10, 60);
            this.label46.Name = "label46";
            this.label46.Size = new System.Drawing.Size(33, 13);
            this.label46.TabIndex = 37;
            this.label46.Text = "Date:";
            // 
            // cboArea
            // 
            this.cboArea.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.cboArea.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboArea.FormattingEnabled = true;
            this.cboArea.Location = new System.Drawing.Point(85, 125);
            this.cboArea.Name = "cboArea";
            this.cboArea.Size = new System.Drawing.Size(331, 21);
            this.cboArea.TabIndex = 7;
            this.cboArea.SelectedIndexChanged += new EventHandler(this.cboArea_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(10, 128);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(32, 13);
            this.label2.TabIndex = 33;
            this.label2.Text = "Area:";
            // 
            // cboType
            // 
            this.cboType.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.cboType.FormattingEnabled = true;
            this.cboType.Location = new System.Drawing.Point(85, 33);
            this.cboType.Name = "cboType";
            this.cboType.Size = new System.Drawing.Size(331, 21);
            this.cboType.TabIndex = 2;
            // 
            // label47
            // 
            this.label47.AutoSize = true;
            this.label47.Location = new System.Drawing.Point(10, 36);
            this.label47.Name = "label47";
            this.label47.Size = new System.Drawing.Size(69, 13);
            this.label47.TabIndex = 33;
            this.label47.Text = "Report Type:";
            // 
            // txtReportYear
            // 
            this.txtReportYear.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.txtReportYear.Location = new System.Drawing.Point(290, 7);
            this.txtReportYear.Name = "txtReportYear";
            this.txtReportYear.Size = new System.Drawing.Size(126, 20);
            this.txtReportYear.TabIndex = 1;
            // 
            // label48
            // 
            this.label48.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.label48.AutoSize = true;
            this.label48.Location = new System.Drawing.Point(217, 10);
            this.label48.Name = "label48";
            this.label48.Size = new System.Drawing.Size(67, 13);
            this.label48.TabIndex = 30;
            this.label48.Text = "Report Year:";
            // 
            // txtReportNo
            // 
            this.txtReportNo.Location = new System.Drawing.Point(85, 7);
            this.txtReportNo.Name = "txtReportNo";
            this.txtReportNo.Size = new System.Drawing.Size(100, 20);
            this.txtReportNo.TabIndex = 0;
            // 
            // label49
            // 
            this.label49.AutoSize = true;
            this.label49.Location = new System.Drawing.Point(10, 10);
            this.label49.Name = "label49";
            this.label49.Size = new System.Drawing.Size(59, 13);
            this.label49.TabIndex = 28;
            this.label49.Text = "Report No:";
            // 
            // cmdSave
            // 
            this.cmdSave.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.cmdSave.Location = new System.Drawing.Point(363, 463);
            this.cmdSave.Name = "cmdSave";
            this.cmdSave.Size = new System.Drawing.Size(75, 23);
            this.cmdSave.TabIndex = 2;
            this.cmdSave.Text = "Save";
            this.cmdSave.UseVisualStyleBackColor = true;
            this.cmdSave.Click += new EventHandler(this.cmdSave_Click);
            // 
            // cmdCancel
            // 
            this.cmdCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.cmdCancel.DialogResult = DialogResult.Cancel;
            this.cmdCancel.Location = new System.Drawing.Point(282, 463);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new System.Drawing.Size(75, 23);
            this.cmdCancel.TabIndex = 3;
            this.cmdCancel.Text = "Cancel";
            this.cmdCancel.UseVisualStyleBackColor = true;
            this.cmdCancel.Click += new EventHandler(this.cmdCancel_Click);
            // 
            // label1
            // 
            this.label1.Anchor = AnchorStyles.Bottom;
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(70, 436);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(116, 13);
            this.label1.TabIndex = 7;
            this.label1.Text = "Incident Report Status:";
            // 
            // lblStatus
            // 
            this.lblStatus.Anchor = AnchorStyles.Bottom;
            this.lblStatus.BorderStyle = BorderStyle.FixedSingle;
            this.lblStatus.Location = new System.Drawing.Point(192, 435);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(188, 20);
            this.lblStatus.TabIndex = 1;
            this.lblStatus.TextAlign = ContentAlignment.MiddleLeft;
            this.lblStatus.Click += new EventHandler(this.lblStatus_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.groupBox1.Controls.Add(this.cboMember);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.chkComplete);
            this.groupBox1.Location = new System.Drawing.Point(57, 357);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(336, 75);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Publish Information";
            // 
            // cboMember
            // 
            this.cboMember.Anchor = AnchorStyles.None;
            this.cboMember.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboMember.FormattingEnabled = true;
            this.cboMember.Location = new System.Drawing.Point(100, 42);
            this.cboMember.Name = "cboMember";
            this.cboMember.Size = new System.Drawing.Size(217, 21);
            this.cboMember.TabIndex = 8;
            // 
            // label4
            // 
            this.label4.Anchor = AnchorStyles.None;
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(19, 45);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(75, 13);
            this.label4.TabIndex = 8;
            this.label4.Text = "Completed By:";
            // 
            // chkComplete
            // 
            this.chkComplete.Anchor = AnchorStyles.None;
            this.chkComplete.AutoSize = true;
            this.chkComplete.Location = new System.Drawing.Point(130, 19);
            this.chkComplete.Name = "chkComplete";
            this.chkComplete.Size = new System.Drawing.Size(76, 17);
            this.chkComplete.TabIndex = 0;
            this.chkComplete.Text = "Complete?";
            this.chkComplete.UseVisualStyleBackColor = true;
            this.chkComplete.CheckedChanged += new EventHandler(this.chkComplete_CheckedChanged);
            // 
            // cmdSubmit
            // 
            this.cmdSubmit.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.cmdSubmit.DialogResult = DialogResult.Cancel;
            this.cmdSubmit.Location = new System.Drawing.Point(200, 463);
            this.cmdSubmit.Name = "cmdSubmit";
            this.cmdSubmit.Size = new System.Drawing.Size(75, 23);
            this.cmdSubmit.TabIndex = 3;
            this.cmdSubmit.Text = "Submit";
            this.cmdSubmit.UseVisualStyleBackColor = true;
            this.cmdSubmit.Visible = false;
            this.cmdSubmit.Click += new EventHandler(this.cmdSubmit_Click);
            // 
            // frmIncidentReport
            // 
            this.AcceptButton = this.cmdSave;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = SystemColors.Control;
            this.CancelButton = this.cmdCancel;
            this.ClientSize = new System.Drawing.Size(450, 498);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.lblStatus);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cmdSubmit);
            this.Controls.Add(this.cmdCancel);
            this.Controls.Add(this.cmdSave);
            this.Controls.Add(this.pnlMain);
            this.FormBorderStyle = FormBorderStyle.SizableToolWindow;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmIncidentReport";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Incident Report";
            ((ISupportInitialize)(this.errorProvider)).EndInit();
            this.pnlMain.ResumeLayout(false);
            this.pnlMain.PerformLayout();
            this.panel19.ResumeLayout(false);
            this.panel19.PerformLayout();
            this.panel18.ResumeLayout(false);
            this.panel18.PerformLayout();
            this.panel14.ResumeLayout(false);
            this.panel14.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        #endregion
    }
}
