/*
 * Lists every user's support tickets newest first in a grid, and each row's Tag holds its Ticket.
 * The grid's current row drives the detail group: its description, answer and status are shown
 * there. Saving writes the answer and status back to that ticket, then reloads the grid and
 * selects the same ticket again by its ID.
 */
namespace JalviLia.JalviLia
{
	using System;
	using System.Collections.Generic;
	using System.Windows.Forms;
	using global::JalviLia.Base;
	using Business.Base.SearchQuery;
	using Business.Support;
	using Base.Forms;
	using DataObject = global::JalviLia.Business.Base.DataObject;

	/// <summary>
	/// Every user's support tickets. The selected ticket's description is shown, and support
	/// answers it and sets its status.
	/// </summary>
	public partial class frmSupportManager : BaseForm, IStaticForm
	{
		public frmSupportManager()
		{
			InitializeComponent();
			// The combo holds the enum values themselves, so ShowSelectedTicket can select a
			// ticket's Status directly and cmdSave_Click can cast the selected item straight back.
			foreach (Ticket.Statuses status in Enum.GetValues(typeof(Ticket.Statuses)))
			{
				cboStatus.Items.Add(status);
			}
		}

		private void frmSupportManager_Load(object sender, EventArgs e)
		{
			LoadTickets(null);
		}

		/// <summary>
		/// Every ticket, newest first; the row of the given ticket is selected again.
		/// </summary>
		private void LoadTickets(long? selectTicketID)
		{
			grdTickets.Rows.Clear();
			Ticket[] tickets = DataObject.GetManyByQuery<Ticket>(null,
				new List<SearchOrder> { new SearchOrder { FieldName = "CreatedDate", SortDirection = SearchOrder.SortDirections.Descending } });
			foreach (Ticket ticket in tickets)
			{
				int row = grdTickets.Rows.Add(ticket.CreatedByUser?.Username, ticket.Subject, ticket.Status.ToString().CamelCaseToDisplay(), ticket.CreatedDate, ticket.AnsweredDate);
				// SelectedTicket reads the ticket back from this Tag, so no further query is
				// needed.
				grdTickets.Rows[row].Tag = ticket;
				if (ticket.TicketID == selectTicketID)
				{
					// Making this row current restores the selection after a reload; with a null
					// ID no row matches.
					grdTickets.CurrentCell = grdTickets.Rows[row].Cells[0];
				}
			}
			// Brings the detail group in line with the current row after the grid is refilled.
			ShowSelectedTicket();
		}

		private Ticket SelectedTicket
		{
			get { return grdTickets.CurrentRow?.Tag as Ticket; }
		}

		private void ShowSelectedTicket()
		{
			Ticket ticket = SelectedTicket;
			grpTicket.Enabled = ticket != null;
			txtDescription.Text = ticket?.Description;
			txtAnswer.Text = ticket?.Answer;
			cboStatus.SelectedItem = ticket?.Status;
		}

		private void grdTickets_SelectionChanged(object sender, EventArgs e)
		{
			ShowSelectedTicket();
		}

		/// <summary>
		/// A changed answer gets the current time as its answered date.
		/// </summary>
		private void cmdSave_Click(object sender, EventArgs e)
		{
			Ticket ticket = SelectedTicket;
			// A null answer counts as empty, so saving with the box still empty does not stamp an
			// answered date.
			if ((ticket.Answer ?? "") != txtAnswer.Text)
			{
				ticket.Answer = txtAnswer.Text;
				ticket.AnsweredDate = DateTime.Now;
			}
			ticket.Status = (Ticket.Statuses)cboStatus.SelectedItem;
			var errors = new Dictionary<string, string>();
			if (!ticket.PerformSave(errors))
			{
				MessageBox.Show(string.Join(Environment.NewLine, errors.Values), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
			// Reloading shows the new status and answered date, and keeps this ticket selected.
			LoadTickets(ticket.TicketID);
		}
	}
}
