/*
 * Runs a three-step wizard that exports Member, incident report, Operation, Shift, Event, Division
 * and User records into one XML file. Next moves from the intro panel to the exporting step. That
 * step first counts each record type with COUNT queries and sets the progress bar's maximum to
 * their total. Each type is then loaded and serialised in turn on a pool thread, and every element
 * sends a message and a progress tick back to the UI thread through Invoke. The elements are
 * gathered under one data root and written to the file picked in a save dialog, and the wizard
 * then moves to its closing step.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;

using JalviLia.Business.Base;
using JalviLia.Business.IR;
using JalviLia.Business.Member;
using JalviLia.Business.Operation;
using JalviLia.Data;
using JalviLia.Data.Query;
using JalviLia.Business.Division;
using JalviLia.Business.Security;
using System.Threading.Tasks;
using DataObject = JalviLia.Business.Base.DataObject;

namespace JalviLia.JalviLia
{
	/// <summary>
	/// Display the Export for Coordinator dialog used to dump all related data to a file for import into the Coordinator.
	/// </summary>
	public class frmExport : Form
	{
		//--------------------------------------------------------------------------
		//
		//  Enums
		//
		//--------------------------------------------------------------------------
		#region Enums

		private enum Steps
		{
			/// <summary>
			/// The wizard only moves forward through these values: cmdNext_Click takes Intro to
			/// Exporting, and PerformExport takes Exporting to Finished once the save dialog
			/// closes.
			/// </summary>
			Intro = 0,
			Exporting = 1,
			Finished = 2
		}

		#endregion

		//--------------------------------------------------------------------------
		//
		//  Fields
		//
		//--------------------------------------------------------------------------
		#region Fields

		private HashSet<Panel> panelRegistry = new HashSet<Panel>();
		/// <summary>
		/// SetupStep and cmdNext_Click read this to pick the panel, the button states and what Next
		/// does. It starts at Intro to match the designer, where panInfo is the one visible panel.
		/// </summary>
		private Steps CurrentStep = Steps.Intro;
		/// <summary>
		/// Set once PerformExport has gathered every element; it is saved only when the save dialog
		/// returns a file name.
		/// </summary>
		private XDocument xmlDoc;

		#endregion

		//--------------------------------------------------------------------------
		//
		//  Constructors
		//
		//--------------------------------------------------------------------------
		#region Constructors

		public frmExport()
		{
			// The panels are created in InitializeComponent, so the registry has to be filled
			// after it runs or it would hold null entries.
			InitializeComponent();

			panelRegistry.Add(panInfo);
			panelRegistry.Add(panExporting);
			panelRegistry.Add(panComplete);
		}

		#endregion

		//--------------------------------------------------------------------------
		//
		//  Methods
		//
		//--------------------------------------------------------------------------
		#region Methods

		private void SetupStep()
		{
			// Each case shows its panel and sets the three buttons; Exporting disables all of them
			// so the wizard cannot be left or advanced while the export runs.
			switch (CurrentStep)
			{
				case Steps.Intro:
					ShowPanel(panInfo);

					cmdExit.Enabled = true;
					cmdPrev.Enabled = false;
					cmdNext.Enabled = true;
					break;
				case Steps.Exporting:
					ShowPanel(panExporting);

					cmdExit.Enabled = false;
					cmdPrev.Enabled = false;
					cmdNext.Enabled = false;

					// PerformExport is async void, so it returns here at its first await and
					// SetupStep finishes while the export carries on; the export later calls
					// SetupStep again for Finished.
					PerformExport();
					break;
				case Steps.Finished:
					ShowPanel(panComplete);

					cmdExit.Enabled = false;
					cmdPrev.Enabled = false;
					cmdNext.Enabled = true;
					// From here Next is the only enabled button, and its click reaches the
					// Finished case of cmdNext_Click, which closes the form.
					cmdNext.Text = "Close";
					break;
			}
		}

		private void ShowPanel(Panel panelToShow)
		{
			// Panels are compared by reference, so passing a panel that is not in the registry
			// hides every registered panel.
			foreach (Panel registryPanel in panelRegistry)
			{
				if (registryPanel == panelToShow)
				{
					registryPanel.Visible = true;
					continue;
				}

				registryPanel.Visible = false;
			}
		}

		private void cmdNext_Click(object sender, EventArgs e)
		{
			// Exporting has no case, so a click during the export does nothing.
			switch (CurrentStep)
			{
				case Steps.Intro:
					CurrentStep = Steps.Exporting;
					SetupStep();
					return;
				case Steps.Finished:
					Close();
					return;
			}
		}

		/// <summary>
		/// Because the method is async void, an exception from any awaited task surfaces on the UI
		/// thread rather than in SetupStep, and the remaining steps, including the move to
		/// Finished, do not run.
		/// </summary>
		private async void PerformExport()
		{
			// Export To XML
			lblExportMessage.Text = "Getting record count...";
			// The seven COUNT queries run on a pool thread so the UI stays responsive and the
			// label set just above can paint.
			Dictionary<string, int> recordCounts = await Task.Run(() =>
			{
				return GetRecordCounts();
			});

			// Set our Maximum to the sum of all our records
			int totalRecords = recordCounts.Select(kvp => kvp.Value).Sum();
			// Enumerable.Sum is checked, so a total past int.MaxValue throws OverflowException.
			// For example, counts of 3 members, 2 reports and 0 of everything else give a Maximum
			// of 5, and each exported element then moves Value by one.
			prgExport.Maximum = totalRecords;

			// Each Perform method is an iterator, enumerated by ToList inside Task.Run, so its query
			// and WriteXml calls run off this thread; its progress updates come back through Invoke.
			IEnumerable<XElement> members = await Task.Run(() =>
			{
				return this.PerformMembers(recordCounts["Member"]).ToList();
			});

			// Each task is awaited before the next starts, so only one type is exported at a time
			// and progress ticks arrive in the same order as the groups in the document.
			IEnumerable<XElement> irs = await Task.Run(() =>
			{
				return this.PerformIncidentReports(recordCounts["IR"]).ToList();
			});

			IEnumerable<XElement> operations = await Task.Run(() =>
			{
				return this.PerformOperations(recordCounts["Operation"]).ToList();
			});

			IEnumerable<XElement> shifts = await Task.Run(() =>
			{
				return this.PerformShifts(recordCounts["Shift"]).ToList();
			});

			IEnumerable<XElement> events = await Task.Run(() =>
			{
				return this.PerformEvents(recordCounts["Event"]).ToList();
			});

			IEnumerable<XElement> divisions = await Task.Run(() =>
			{
				return PerformDivisions(recordCounts["Division"]).ToList();
			});

			IEnumerable<XElement> users = await Task.Run(() =>
			{
				return this.PerformUsers(recordCounts["User"]).ToList();
			});


			// Each list is added as child elements of the single data root in the order given
			// here, so members come first and users last.
			this.xmlDoc = new XDocument(new XElement("data",
				members,
				irs,
				operations,
				shifts,
				events,
				divisions,
				users
			));

			lblExportMessage.Text = "Saving...";
			// Lets pending messages, including the repaint of the label just set, run before the
			// modal dialog opens.
			Application.DoEvents();
			using SaveFileDialog dlgSave = new SaveFileDialog();
			dlgSave.Title = "Save Export As...";
			dlgSave.Filter = "XML Files|*.xml";
			dlgSave.ShowDialog();

			// The dialog result is not read; cancelling leaves FileName empty, so nothing is
			// written, and the wizard still moves on to Finished below.
			if (dlgSave.FileName != string.Empty)
			{
				this.xmlDoc.Save(dlgSave.FileName);
			}

			this.CurrentStep = Steps.Finished;
			this.SetupStep();
		}

		/// <summary>
		/// Each query is a COUNT over one table's ID field and adds one entry. The resulting keys
		/// are the ones PerformExport indexes, and an empty result list would make results[0]
		/// throw.
		/// </summary>
		private Dictionary<string, int> GetRecordCounts()
		{
			Dictionary<string, int> recordCounts = new Dictionary<string, int>();
			List<Dictionary<string, object>> results = new SelectQuery
			{
				Fields = new List<global::JalviLia.Data.Parts.Select>() { new global::JalviLia.Data.Parts.Select("Member", new global::JalviLia.Data.Parts.Field("Member", "MemberID"), global::JalviLia.Data.Parts.Select.Operations.Count) },
				Table = new global::JalviLia.Data.Parts.Table("Member", "Member")
			}.Execute();
			// COUNT gives one row whose first value is the total, boxed as an int. This key must
			// match the one PerformExport reads, or that lookup throws KeyNotFoundException.
			recordCounts.Add("Member", (int)results[0].First().Value);

			results = new SelectQuery
			{
				Fields = new List<global::JalviLia.Data.Parts.Select>() { new global::JalviLia.Data.Parts.Select("IncidentReport", new global::JalviLia.Data.Parts.Field("IncidentReport", "IncidentReportID"), global::JalviLia.Data.Parts.Select.Operations.Count) },
				Table = new global::JalviLia.Data.Parts.Table("IR", "IncidentReport")
			}.Execute();
			recordCounts.Add("IR", (int)results[0].First().Value);

			results = new SelectQuery
			{
				Fields = new List<global::JalviLia.Data.Parts.Select>() { new global::JalviLia.Data.Parts.Select("Operation", new global::JalviLia.Data.Parts.Field("Operation", "OperationID"), global::JalviLia.Data.Parts.Select.Operations.Count) },
				Table = new global::JalviLia.Data.Parts.Table("Operation", "Operation")
			}.Execute();
			recordCounts.Add("Operation", (int)results[0].First().Value);

			results = new SelectQuery
			{
				Fields = new List<global::JalviLia.Data.Parts.Select>() { new global::JalviLia.Data.Parts.Select("Shift", new global::JalviLia.Data.Parts.Field("Shift", "ShiftID"), global::JalviLia.Data.Parts.Select.Operations.Count) },
				Table = new global::JalviLia.Data.Parts.Table("Operation", "Shift")
			}.Execute();
			recordCounts.Add("Shift", (int)results[0].First().Value);

			results = new SelectQuery
			{
				Fields = new List<global::JalviLia.Data.Parts.Select>() { new global::JalviLia.Data.Parts.Select("Event", new global::JalviLia.Data.Parts.Field("Event", "EventID"), global::JalviLia.Data.Parts.Select.Operations.Count) },
				Table = new global::JalviLia.Data.Parts.Table("Operation", "Event")
			}.Execute();
			recordCounts.Add("Event", (int)results[0].First().Value);

			results = new SelectQuery
			{
				Fields = new List<global::JalviLia.Data.Parts.Select>() { new global::JalviLia.Data.Parts.Select("Division", new global::JalviLia.Data.Parts.Field("Division", "DivisionID"), global::JalviLia.Data.Parts.Select.Operations.Count) },
				Table = new global::JalviLia.Data.Parts.Table("Division", "Division")
			}.Execute();
			recordCounts.Add("Division", (int)results[0].First().Value);

			results = new SelectQuery
			{
				Fields = new List<global::JalviLia.Data.Parts.Select>() { new global::JalviLia.Data.Parts.Select("User", new global::JalviLia.Data.Parts.Field("User", "UserID"), global::JalviLia.Data.Parts.Select.Operations.Count) },
				Table = new global::JalviLia.Data.Parts.Table("Security", "User")
			}.Execute();
			recordCounts.Add("User", (int)results[0].First().Value);

			return recordCounts;
		}

		private IEnumerable<XElement> PerformMembers(int memberRecords)
		{
			// All members are loaded into an array before the first element is yielded; the ToList
			// in PerformExport then drives this loop.
			Member[] members = DataObject.GetManyByQuery<Member>();

			for (int x = 0; x < members.Length; x++)
			{
				// The total shown is the earlier count, not members.Length, so if rows were added
				// after counting the message can read past its total, such as 4/3, while the
				// progress bar stops at its Maximum.
				this.UpdateExportMessage(string.Format("Exporting Member {0}/{1}", x + 1, memberRecords), true);
				// XElement.Parse needs WriteXml to return one well-formed element, or it throws
				// XmlException and the export stops.
				yield return XElement.Parse(members[x].WriteXml());
			}		
		}

		private delegate void UpdateExportMessageDelegate(string message, bool updateProgress);
		private void UpdateExportMessage(string newMessage, bool updateProgress)
		{
			// Invoke runs the callback on the UI thread and blocks this worker until it finishes,
			// so each element's message and tick are shown before the next element is built.
			this.Invoke(new UpdateExportMessageDelegate(UpdateExportMessageCallback), new object[] { newMessage, updateProgress });
		}
		private void UpdateExportMessageCallback(string newMessage, bool updateProgress)
		{
			lblExportMessage.Text = newMessage;
			// Refresh repaints the label at once instead of waiting for the next paint message.
			lblExportMessage.Refresh();

			if (updateProgress == true)
			{
				// The cap keeps Value from passing Maximum, which ProgressBar rejects with an
				// exception; with Maximum 5 and six elements, the sixth tick leaves Value at 5.
				if (prgExport.Value != prgExport.Maximum)
				{
					prgExport.Value++;	
				}			
			}
		}

		private IEnumerable<XElement> PerformIncidentReports(int irRecords)
		{
			IncidentReport[] irs = DataObject.GetManyByQuery<IncidentReport>();

			for (int x = 0; x < irs.Length; x++)
			{
				// Same load-then-yield pattern as PerformMembers, with irRecords from the IR count
				// as the shown total.
				this.UpdateExportMessage(string.Format("Exporting Incident Report {0}/{1}", x + 1, irRecords), true);
				yield return XElement.Parse(irs[x].WriteXml());
			}
		}

		private IEnumerable<XElement> PerformOperations(int operationRecords)
		{
			global::JalviLia.Business.Operation.Operation[] operations = DataObject.GetManyByQuery<global::JalviLia.Business.Operation.Operation>();

			for (int x = 0; x < operations.Length; x++)
			{
				this.UpdateExportMessage(string.Format("Exporting Operation {0}/{1}", x + 1, operationRecords), true);
				yield return XElement.Parse(operations[x].WriteXml());
			}
		}

		private IEnumerable<XElement> PerformShifts(int shiftRecords)
		{
			Shift[] shifts = DataObject.GetManyByQuery<Shift>();

			for (int x = 0; x < shifts.Length; x++)
			{
				// shiftRecords comes from the Shift count, which is queried separately from the
				// array loaded here, so the two can differ.
				this.UpdateExportMessage(string.Format("Exporting Shift {0}/{1}", x + 1, shiftRecords), true);
				yield return XElement.Parse(shifts[x].WriteXml());
			}
		}

		private IEnumerable<XElement> PerformEvents(int eventRecords)
		{
			global::JalviLia.Business.Operation.Event[] events = DataObject.GetManyByQuery<global::JalviLia.Business.Operation.Event>();

			for (int x = 0; x < events.Length; x++)
			{
				this.UpdateExportMessage(string.Format("Exporting Event {0}/{1}", x + 1, eventRecords), true);
				yield return XElement.Parse(events[x].WriteXml());
			}
		}

		private IEnumerable<XElement> PerformDivisions(int divisionRecords)
		{
			Division[] divisions = DataObject.GetManyByQuery<Division>();

			for (int x = 0; x < divisions.Length; x++)
			{
				this.UpdateExportMessage(string.Format("Exporting Division {0}/{1}", x + 1, divisionRecords), true);
				yield return XElement.Parse(divisions[x].WriteXml());
			}
		}

		private IEnumerable<XElement> PerformUsers(int userRecords)
		{
			User[] users = DataObject.GetManyByQuery<User>();

			for (int x = 0; x < users.Length; x++)
			{
				// User elements are the last group added under the data root.
				this.UpdateExportMessage(string.Format("Exporting User {0}/{1}", x + 1, userRecords), true);
				yield return XElement.Parse(users[x].WriteXml());
			}
		}

		private void cmdExit_Click(object sender, EventArgs e)
		{
			// cmdExit is also the form's CancelButton with DialogResult.Cancel, so pressing Escape
			// clicks it too, but only while the button is enabled.
			this.Close();
		}

		#endregion

		#region Initializing Components

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			// components is disposed only when it has been created; base.Dispose then releases the
			// form and its child controls.
			if (disposing && (this.components != null))
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(frmExport));
			this.textBox1 = new TextBox();
			this.panInfo = new Panel();
			this.panExporting = new Panel();
			this.lblExportMessage = new Label();
			this.prgExport = new ProgressBar();
			this.cmdNext = new Button();
			this.cmdPrev = new Button();
			this.cmdExit = new Button();
			this.process1 = new System.Diagnostics.Process();
			this.panComplete = new Panel();
			this.label1 = new Label();
			this.panInfo.SuspendLayout();
			this.panExporting.SuspendLayout();
			this.panComplete.SuspendLayout();
			this.SuspendLayout();
			// 
			// textBox1
			// 
			this.textBox1.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom)
						| AnchorStyles.Left)
						| AnchorStyles.Right));
			this.textBox1.Location = new System.Drawing.Point(19, 14);
			this.textBox1.Multiline = true;
			this.textBox1.Name = "textBox1";
			this.textBox1.ReadOnly = true;
			this.textBox1.ScrollBars = ScrollBars.Vertical;
			this.textBox1.Size = new System.Drawing.Size(367, 198);
			this.textBox1.TabIndex = 0;
			this.textBox1.Text = "The following data will be exported for use in the Coordinator software:\r\n\r\n" +
				"* Member\r\n* Incident Report\r\n* Operation\r\n* Shift\r\n* Event\r\n* Area\r\n* U" +
				"ser (UserID and Username only)";
			// 
			// panInfo
			// 
			this.panInfo.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom)
						| AnchorStyles.Left)
						| AnchorStyles.Right));
			this.panInfo.Controls.Add(this.textBox1);
			this.panInfo.Location = new System.Drawing.Point(0, 0);
			this.panInfo.Name = "panInfo";
			this.panInfo.Size = new System.Drawing.Size(395, 222);
			this.panInfo.TabIndex = 1;
			// 
			// panExporting
			// 
			this.panExporting.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom)
						| AnchorStyles.Left)
						| AnchorStyles.Right));
			this.panExporting.Controls.Add(this.lblExportMessage);
			this.panExporting.Controls.Add(this.prgExport);
			this.panExporting.Location = new System.Drawing.Point(0, 0);
			this.panExporting.Name = "panExporting";
			this.panExporting.Size = new System.Drawing.Size(395, 222);
			this.panExporting.TabIndex = 3;
			this.panExporting.Visible = false;
			// 
			// lblExportMessage
			// 
			this.lblExportMessage.Anchor = ((AnchorStyles)((AnchorStyles.Left | AnchorStyles.Right)));
			this.lblExportMessage.Location = new System.Drawing.Point(3, 92);
			this.lblExportMessage.Name = "lblExportMessage";
			this.lblExportMessage.Size = new System.Drawing.Size(389, 13);
			this.lblExportMessage.TabIndex = 1;
			this.lblExportMessage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// prgExport
			// 
			this.prgExport.Anchor = ((AnchorStyles)((AnchorStyles.Left | AnchorStyles.Right)));
			this.prgExport.Location = new System.Drawing.Point(12, 108);
			this.prgExport.Name = "prgExport";
			this.prgExport.Size = new System.Drawing.Size(374, 23);
			this.prgExport.TabIndex = 0;
			// 
			// cmdNext
			// 
			this.cmdNext.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
			this.cmdNext.Location = new System.Drawing.Point(311, 228);
			this.cmdNext.Name = "cmdNext";
			this.cmdNext.Size = new System.Drawing.Size(75, 23);
			this.cmdNext.TabIndex = 2;
			this.cmdNext.Text = "Next";
			this.cmdNext.UseVisualStyleBackColor = true;
			this.cmdNext.Click += new EventHandler(this.cmdNext_Click);
			// 
			// cmdPrev
			// 
			this.cmdPrev.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
			this.cmdPrev.Enabled = false;
			this.cmdPrev.Location = new System.Drawing.Point(230, 228);
			this.cmdPrev.Name = "cmdPrev";
			this.cmdPrev.Size = new System.Drawing.Size(75, 23);
			this.cmdPrev.TabIndex = 2;
			this.cmdPrev.Text = "Previous";
			this.cmdPrev.UseVisualStyleBackColor = true;
			// 
			// cmdExit
			// 
			this.cmdExit.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
			this.cmdExit.DialogResult = DialogResult.Cancel;
			this.cmdExit.Location = new System.Drawing.Point(12, 228);
			this.cmdExit.Name = "cmdExit";
			this.cmdExit.Size = new System.Drawing.Size(75, 23);
			this.cmdExit.TabIndex = 2;
			this.cmdExit.Text = "Exit";
			this.cmdExit.UseVisualStyleBackColor = true;
			this.cmdExit.Click += new EventHandler(this.cmdExit_Click);
			// 
			// process1
			// 
			this.process1.StartInfo.Domain = "";
			this.process1.StartInfo.LoadUserProfile = false;
			this.process1.StartInfo.Password = null;
			this.process1.StartInfo.StandardErrorEncoding = null;
			this.process1.StartInfo.StandardOutputEncoding = null;
			this.process1.StartInfo.UserName = "";
			this.process1.SynchronizingObject = this;
			// 
			// panComplete
			// 
			this.panComplete.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom)
						| AnchorStyles.Left)
						| AnchorStyles.Right));
			this.panComplete.Controls.Add(this.label1);
			this.panComplete.Location = new System.Drawing.Point(0, 0);
			this.panComplete.Name = "panComplete";
			this.panComplete.Size = new System.Drawing.Size(395, 222);
			this.panComplete.TabIndex = 4;
			this.panComplete.Visible = false;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(3, 9);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(152, 13);
			this.label1.TabIndex = 0;
			this.label1.Text = "Export completed successfully!";
			// 
			// frmExport
			// 
			this.AcceptButton = this.cmdNext;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.CancelButton = this.cmdExit;
			this.ClientSize = new System.Drawing.Size(398, 264);
			this.Controls.Add(this.cmdExit);
			this.Controls.Add(this.cmdPrev);
			this.Controls.Add(this.cmdNext);
			this.Controls.Add(this.panInfo);
			this.Controls.Add(this.panExporting);
			this.Controls.Add(this.panComplete);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "frmExport";
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "Export for Coordinator";
			this.panInfo.ResumeLayout(false);
			this.panInfo.PerformLayout();
			this.panExporting.ResumeLayout(false);
			this.panComplete.ResumeLayout(false);
			this.panComplete.PerformLayout();
			this.ResumeLayout(false);
		}

		#endregion

		private System.ComponentModel.IContainer components;
		/// <summary>
		/// The controls below are created in InitializeComponent, which the constructor runs before
		/// panelRegistry or any step reads them.
		/// </summary>
		private TextBox textBox1;
		private Panel panInfo;
		private Button cmdNext;
		private Button cmdPrev;
		private Button cmdExit;
		private Panel panExporting;
		/// <summary>
		/// Maximum is set once per export from the summed counts, and Value is only raised by
		/// UpdateExportMessageCallback.
		/// </summary>
		private ProgressBar prgExport;
		/// <summary>
		/// Written directly on the UI thread by PerformExport and, during the export loops, through
		/// UpdateExportMessageCallback.
		/// </summary>
		private Label lblExportMessage;
		private System.Diagnostics.Process process1;
		private Panel panComplete;
		private Label label1;
	}
}
