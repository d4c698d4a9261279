using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using JalviLia.Business.Base.SearchQuery;
using DataObject = JalviLia.Business.Base.DataObject;
using SuppressedMessage = JalviLia.Business.Security.SuppressibleMessageBox;

namespace JalviLia.JalviLia
{
    /// <summary>
    /// A message box with a "Don't show this message again" box. When it is checked, the message
    /// is saved as suppressed for the current user, and later calls return Suppressed without
    /// showing anything until that row is deleted (User options > Suppressed Messages).
    /// </summary>
    public static class SuppressibleMessageBox
    {
        public enum Buttons
        {
            YesNo
        }

        public enum Type
        {
            Warning
        }

        public enum SuppressableMessageBoxResult
        {
            Yes,
            No,
            Suppressed
        }

        /// <param name="id">Identifies the message; saved as MessageBoxID.</param>
        /// <param name="friendlyName">The name the suppressed messages list shows.</param>
        /// <param name="dontShowAgain">Whether the "don't show again" box starts checked.</param>
        public static SuppressableMessageBoxResult ShowSuppressableDialog(Guid id, string friendlyName, string message, string title, Buttons buttons, Type type, bool dontShowAgain)
        {
            var suppressedQuery = new SearchGroup
            {
                SearchGroupType = SearchGroup.SearchGroupTypes.And,
                Queries = new List<ISearchQuery>
                {
                    new Query { FieldName = "UserID", QueryType = Query.QueryTypes.Equal, Value = Program.CurrentUserID },
                    new Query { FieldName = "MessageBoxID", QueryType = Query.QueryTypes.Equal, Value = id.ToString("D") }
                }
            };

            if (DataObject.GetByQuery<SuppressedMessage>(suppressedQuery) != null)
            {
                return SuppressableMessageBoxResult.Suppressed;
            }

            using (var form = new Form { Text = title, ClientSize = new Size(400, 130), FormBorderStyle = FormBorderStyle.FixedDialog, StartPosition = FormStartPosition.CenterParent, MinimizeBox = false, MaximizeBox = false })
            {
                var icon = new PictureBox { Image = SystemIcons.Warning.ToBitmap(), Left = 12, Top = 12, Size = new Size(32, 32) };
                var text = new Label { Text = message, Left = 56, Top = 12, Size = new Size(332, 60) };
                var check = new CheckBox { Text = "Don't show this message again", Checked = dontShowAgain, Left = 56, Top = 72, Width = 332 };
                var yes = new Button { Text = "Yes", DialogResult = DialogResult.Yes, Left = 232, Top = 98, Width = 75 };
                var no = new Button { Text = "No", DialogResult = DialogResult.No, Left = 313, Top = 98, Width = 75 };

                form.Controls.AddRange(new Control[] { icon, text, check, yes, no });
                form.AcceptButton = yes;
                form.CancelButton = no;

                var answer = form.ShowDialog() == DialogResult.Yes ? SuppressableMessageBoxResult.Yes : SuppressableMessageBoxResult.No;

                if (check.Checked)
                {
                    new SuppressedMessage { UserID = Program.CurrentUserID, MessageBoxID = id.ToString("D"), FriendlyName = friendlyName }
                        .PerformSave(new Dictionary<string, string>());
                }

                return answer;
            }
        }
    }
}
