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
	/// The logged-in user's support tickets with support's answers, and a new ticket to raise.
	/// </summary>
	public partial class frmSupportMyTickets : BaseForm, IStaticForm
	{
		public frmSupportMyTickets()
		{
			InitializeComponent();
		}

		private void frmSupportMyTickets_Load(object sender, EventArgs e)
		{
			LoadTickets();
		}

		/// <summary>
		/// The tickets raised by Data["userid"], newest first.
		/// </summary>
		private void LoadTickets()
		{
			grdTickets.Rows.Clear();
			Ticket[] tickets = DataObject.GetManyByQuery<Ticket>(
				new Query { FieldName = "CreatedByUserID", QueryType = Query.QueryTypes.Equal, Value = Data["userid"] },
				new List<SearchOrder> { new SearchOrder { FieldName = "CreatedDate", SortDirection = SearchOrder.SortDirections.Descending } });
			foreach (Ticket ticket in tickets)
			{
				grdTickets.Rows.Add(ticket.Subject, ticket.Status.ToString().CamelCaseToDisplay(), ticket.CreatedDate, ticket.AnsweredDate, ticket.Answer);
			}
		}

		private void cmdSubmit_Click(object sender, EventArgs e)
		{
			var errors = new Dictionary<string, string>();
			var ticket = new Ticket
			{
				CreatedByUserID = (long?)Data["userid"],
				Subject = txtSubject.Text,
				Description = txtDescription.Text,
				Status = Ticket.Statuses.Open,
				CreatedDate = DateTime.Now
			};
			// On a refusal the entered text stays for the user to complete.
			if (!ticket.PerformSave(errors))
			{
				MessageBox.Show(string.Join(Environment.NewLine, errors.Values), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
			txtSubject.Clear();
			txtDescription.Clear();
			LoadTickets();
		}
	}
}
