/*
 * Loads a stored operation by key or starts a new one whose type and user come from Data, then
 * keeps an in-memory list of events mirrored row for row in the grid. Adding and removing events
 * only changes that list. On Save the operation is written first, then the removed stored events
 * are deleted, and finally the new events are given the operation's ID and saved. Cancel closes
 * without writing anything.
 */
namespace JalviLia.JalviLia
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using System.Windows.Forms;
	using Business.IR;
	using Business.Operation;
	using Base.Forms;
	using global::JalviLia.Base;
	using global::JalviLia.Base.Exceptions;
	using DataObject = global::JalviLia.Business.Base.DataObject;

	/// <summary>
	/// Records an on call or a call for service (Data "operationtype" "oncall" or "callforservice")
	/// for the current user with its events, or opens a stored one (Data "primarykey"). Events are
	/// kept here and saved, or deleted, with the operation.
	/// </summary>
	public partial class frmOperationEntry : BaseForm, IStaticForm
	{
		/// <summary>
		/// Replaced by the stored record in Load when a primary key is passed.
		/// </summary>
		private Operation _operation = new Operation();
		/// <summary>
		/// Grid row i always shows _events[i], because LoadEvents rebuilds the grid in list order;
		/// removal relies on this.
		/// </summary>
		private List<Event> _events = new List<Event>();
		/// <summary>
		/// Holds only events that already have an EventID, since unsaved ones just need dropping.
		/// </summary>
		private List<Event> _removedEvents = new List<Event>();

		public frmOperationEntry()
		{
			InitializeComponent();
		}

		private void frmOperationEntry_Load(object sender, EventArgs e)
		{
			if (Data.ContainsKey("primarykey"))
			{
				_operation = DataObject.GetByPrimaryKey<Operation>((long)Data["primarykey"]);
				this.txtStartTime.Text = _operation.StartTime?.ToString();
				this.txtEndTime.Text = _operation.EndTime?.ToString();
				this.txtLocation.Text = _operation.Location;
				this.txtNotes.Text = _operation.Notes;
				_events.AddRange(_operation.Events);
			}
			else
			{
				// Any value other than "callforservice" gives OnCall.
				_operation.OperationType = (string)Data["operationtype"] == "callforservice" ? Operation.OperationTypes.CallForService : Operation.OperationTypes.OnCall;
				_operation.UserID = (long?)Data["userid"];
			}
			this.Text = Conversions.CamelCaseToDisplay(_operation.OperationType.ToString());

			// This blank item with a null ID lets an event have no incident report. It must be
			// added before ClearEvent, which selects index 0.
			this.cboIncidentReport.Items.Add(new IDItem(null, string.Empty));
			foreach (IncidentReport report in DataObject.GetManyByQuery<IncidentReport>())
			{
				this.cboIncidentReport.Items.Add(new IDItem(report.IncidentReportID, report.ReportDisplay));
			}
			ClearEvent();
			LoadEvents();
		}

		private void LoadEvents()
		{
			this.grdEvents.Rows.Clear();
			foreach (Event ev in _events)
			{
				// When IsClear is true, ClearDate and ClearTime are both read and added to show
				// one date and time; otherwise the cell shows "No".
				this.grdEvents.Rows.Add(ev.Time?.ToString("g"), ev.IsClear ? (ev.ClearDate.Value + ev.ClearTime.Value).ToString("g") : "No",
					ev.Notes, ev.IncidentReportDisplayString);
			}
		}

		/// <summary>
		/// Empties the event editor; a new event starts now.
		/// </summary>
		private void ClearEvent()
		{
			this.txtEventDate.Text = DateTime.Today.ToShortDateString();
			this.txtEventTime.Text = DateTime.Now.ToString("HH:mm");
			this.txtClearDate.Text = string.Empty;
			this.txtClearTime.Text = string.Empty;
			this.txtEventNotes.Text = string.Empty;
			this.cboIncidentReport.SelectedIndex = 0;
		}

		private void cmdAddEvent_Click(object sender, EventArgs e)
		{
			Event ev = new Event();
			try
			{
				// If any field fails to convert, the message is shown and nothing is added, and
				// the editor keeps its text for correction.
				ev.SetValue("EventDate", this.txtEventDate.Text);
				ev.SetValue("EventTime", this.txtEventTime.Text);
				ev.SetValue("ClearDate", this.txtClearDate.Text);
				ev.SetValue("ClearTime", this.txtClearTime.Text);
			}
			catch (ConversionException ex)
			{
				MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
			ev.Notes = this.txtEventNotes.Text;
			ev.IncidentReportID = ((IDItem)this.cboIncidentReport.SelectedItem).ID;

			// The event stays unsaved, with a null EventID, until the operation is saved.
			_events.Add(ev);
			LoadEvents();
			ClearEvent();
		}

		private void cmdRemoveEvent_Click(object sender, EventArgs e)
		{
			if (this.grdEvents.CurrentRow == null)
			{
				return;
			}

			// Maps the selected grid row back to its event by index.
			Event ev = _events[this.grdEvents.CurrentRow.Index];
			_events.Remove(ev);
			if (ev.EventID != null)
			{
				_removedEvents.Add(ev);
			}
			LoadEvents();
		}

		private void cmdSave_Click(object sender, EventArgs e)
		{
			try
			{
				_operation.SetValue("StartTime", this.txtStartTime.Text);
				_operation.SetValue("EndTime", this.txtEndTime.Text);
			}
			catch (ConversionException ex)
			{
				MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
			_operation.Location = this.txtLocation.Text;
			_operation.Notes = this.txtNotes.Text;
			// A false result stops here, so no events are deleted or saved and the form stays
			// open.
			if (!_operation.PerformSave(new Dictionary<string, string>()))
			{
				return;
			}

			foreach (Event ev in _removedEvents)
			{
				ev.Delete();
			}
			// Stored events can't be edited here, so only the new ones are saved.
			foreach (Event ev in _events.Where(ev => ev.EventID == null))
			{
				// Read after the operation is saved, so a new operation already has its ID.
				ev.OperationID = _operation.OperationID.Value;
				ev.PerformSave(new Dictionary<string, string>());
			}
			this.Close();
		}

		private void cmdCancel_Click(object sender, EventArgs e)
		{
			this.Close();
		}
	}
}
