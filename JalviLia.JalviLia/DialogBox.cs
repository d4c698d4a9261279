/*
 * Shows a small modal form with a prompt, a prefilled text box and OK and Cancel buttons, then
 * returns how it closed together with the box's text.
 */
using System;
using System.Windows.Forms;

namespace JalviLia.JalviLia
{
    /// <summary>
    /// Asks the user for one line of text.
    /// </summary>
    public static class DialogBox
    {
        /// <summary>
        /// Returns how the dialog closed (OK or Cancel) and the text entered.
        /// </summary>
        public static Tuple<DialogResult, string> ShowDialog(string prompt, string title, string defaultText)
        {
            using (var form = new Form { Text = title, ClientSize = new System.Drawing.Size(320, 90), FormBorderStyle = FormBorderStyle.FixedDialog, StartPosition = FormStartPosition.CenterParent, MinimizeBox = false, MaximizeBox = false })
            {
                var label = new Label { Text = prompt, Left = 10, Top = 10, Width = 300 };
                var textBox = new TextBox { Text = defaultText, Left = 10, Top = 30, Width = 300 };
                var ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Left = 154, Top = 58, Width = 75 };
                var cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Left = 235, Top = 58, Width = 75 };

                form.Controls.AddRange(new Control[] { label, textBox, ok, cancel });
                // Enter presses OK and Esc presses Cancel; each button's DialogResult closes the
                // form with that result.
                form.AcceptButton = ok;
                form.CancelButton = cancel;

                // Blocks until the form closes; closing it from the title bar also yields Cancel.
                var result = form.ShowDialog();

                // The text is read before the using block disposes the form, and it is returned
                // even on Cancel, so callers must check Item1.
                return Tuple.Create(result, textBox.Text);
            }
        }
    }
}
