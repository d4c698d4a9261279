/*
 * Lets a user choose which program messages they receive and change each one's from name, subject
 * and body. Load keeps one UserMessage per message in memory, either this user's saved row or a
 * copy of the defaults. Changing the selection first writes the boxes back into the entry shown
 * before. Nothing is stored until Save.
 */
namespace JalviLia.JalviLia
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using System.Windows.Forms;
	using Business.Base.SearchQuery;
	using Business.Security;
	using Base.Forms;
	using DataObject = global::JalviLia.Business.Base.DataObject;
	using Message = global::JalviLia.Business.Base.Message;

	/// <summary>
	/// Email Settings: every message the program sends, checked when the user receives it. From
	/// name, subject and body start from the message's defaults (or the user's saved copy); Insert
	/// Field puts a {Field} placeholder from the message's TreeBrowseRoot at the caret.
	/// </summary>
	public partial class frmEmailSettings : BaseForm, IStaticForm
	{
		/// <summary>
		/// The user's copy of each message by MessageID; not yet saved for unchecked messages.
		/// </summary>
		private Dictionary<Guid, UserMessage> _userMessages = new Dictionary<Guid, UserMessage>();
		/// <summary>
		/// This is the message whose text is in the boxes, and KeepEdits writes back into its
		/// entry. It is null until the first selection.
		/// </summary>
		private Message _shownMessage;
		/// <summary>
		/// Holds the template box that last had focus, where Insert Field puts text at the caret.
		/// The constructor sets it to the body box.
		/// </summary>
		private TextBox _insertTarget;

		public frmEmailSettings()
		{
			InitializeComponent();
			_insertTarget = this.txtMessage;
		}

		private void frmEmailSettings_Load(object sender, EventArgs e)
		{
			long? userID = (long?)this.Data["userid"];
			UserMessage[] saved = DataObject.GetManyByQuery<UserMessage>(new Query { FieldName = "UserID", QueryType = Query.QueryTypes.Equal, Value = userID });

			this.lstMessages.DisplayMember = nameof(Message.Description);
			foreach (Message message in Message.GetAllMessages().OrderBy(m => m.Description))
			{
				// MessageID is stored as a string, so the Guid is formatted in the same "D" form
				// before comparing.
				UserMessage userMessage = saved.FirstOrDefault(um => um.MessageID == message.MessageID.ToString("D"));
				// An item starts checked only when this user already has a saved row for it.
				this.lstMessages.Items.Add(message, userMessage != null);
				_userMessages[message.MessageID] = userMessage ?? new UserMessage
				{
					UserID = userID,
					MessageID = message.MessageID.ToString("D"),
					FromName = message.DefaultFromName,
					Subject = message.DefaultSubject,
					Message = message.DefaultMessage
				};
			}

			// Setting the index fires SelectedIndexChanged, which fills the boxes. With no
			// messages, they stay empty.
			if (this.lstMessages.Items.Count > 0)
			{
				this.lstMessages.SelectedIndex = 0;
			}
		}

		private void lstMessages_SelectedIndexChanged(object sender, EventArgs e)
		{
			// This must run before _shownMessage is replaced, or edits to the previous message
			// would be lost.
			KeepEdits();
			_shownMessage = this.lstMessages.SelectedItem as Message;
			if (_shownMessage == null)
			{
				return;
			}

			UserMessage userMessage = _userMessages[_shownMessage.MessageID];
			this.lblDescription.Text = _shownMessage.Description;
			this.txtFromName.Text = userMessage.FromName;
			this.txtSubject.Text = userMessage.Subject;
			this.txtMessage.Text = userMessage.Message;
		}

		private void KeepEdits()
		{
			if (_shownMessage != null)
			{
				UserMessage userMessage = _userMessages[_shownMessage.MessageID];
				userMessage.FromName = this.txtFromName.Text;
				userMessage.Subject = this.txtSubject.Text;
				userMessage.Message = this.txtMessage.Text;
			}
		}

		private void txtTemplate_Enter(object sender, EventArgs e)
		{
			_insertTarget = (TextBox)sender;
		}

		private void cmdInsertField_Click(object sender, EventArgs e)
		{
			if (_shownMessage == null)
			{
				return;
			}

			BaseForm.OpenStaticFormAsDialog<frmSelectFields>(this, new Dictionary<string, object>
			{
				{ "basetype", _shownMessage.TreeBrowseRoot },
				{ "fieldinsertedeventhandler", new Action<object, Tuple<string, Type>>(this.FieldInserted) }
			});
		}

		private void FieldInserted(object sender, Tuple<string, Type> e)
		{
			(sender as Form)?.Close();
			// SelectedText replaces any selected text at the caret, or inserts at the caret when
			// nothing is selected.
			_insertTarget.SelectedText = e.Item1;
		}

		private void cmdSave_Click(object sender, EventArgs e)
		{
			// Captures edits to the message on screen, because they are only written back when the
			// selection changes.
			KeepEdits();
			for (int i = 0; i < this.lstMessages.Items.Count; ++i)
			{
				UserMessage userMessage = _userMessages[((Message)this.lstMessages.Items[i]).MessageID];
				// Checked entries are saved. Unchecked entries with a UserMessageID were saved
				// before and are deleted. Unchecked entries that were never saved are dropped.
				if (this.lstMessages.GetItemChecked(i))
				{
					userMessage.PerformSave(new Dictionary<string, string>());
				}
				else if (userMessage.UserMessageID != null)
				{
					userMessage.Delete();
				}
			}
			this.Close();
		}

		private void cmdCancel_Click(object sender, EventArgs e)
		{
			this.Close();
		}
	}
}
