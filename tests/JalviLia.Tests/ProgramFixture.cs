using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using JalviLia.Business.Security;
using JalviLia.JalviLia;
using JalviLia.JalviLia.Base;
using JalviLia.JalviLia.Base.Forms;
using Xunit;

namespace JalviLia.Tests
{
    /// <summary>
    /// Runs the program as its users start it (Program.Main, on an STA thread under Xvfb) once for
    /// all UI tests, and lets the tests act on its forms on that thread.
    /// </summary>
    public sealed class ProgramFixture : IDisposable
    {
        public const string DemoUser = "DemoUser1";
        public const string DemoPassword = "Demo-2026!";

        public const string ViewerPassword = "Viewer-1!";

        /// <summary>
        /// Toolbar items the viewers' group may see. Rights are read into the caches when the
        /// program starts, so the group is made before it starts.
        /// </summary>
        public static readonly string[] ViewerItems = { "mnuIR", "mnuIRNew", "mnuIRList", "mnuLogout" };

        private readonly Thread _uiThread;

        public ProgramFixture()
        {
            ViewerName = BusinessTests.Unique("viewer");
            var viewer = BusinessTests.NewUser(ViewerName, ViewerPassword);
            var group = new Group { Name = BusinessTests.Unique("Viewers") };
            Assert.True(group.PerformSave(new Dictionary<string, string>()));
            Assert.True(new GroupUser { GroupID = group.GroupID, UserID = viewer.UserID.Value }.PerformSave(new Dictionary<string, string>()));
            foreach (var item in ViewerItems)
            {
                Assert.True(new NavigationSecurity { GroupID = group.GroupID, ControlName = item }.PerformSave(new Dictionary<string, string>()));
            }

            _uiThread = new Thread(Program.Main) { IsBackground = true };
            _uiThread.SetApartmentState(ApartmentState.STA);
            _uiThread.Start();

            WaitFor(() => BaseForm.MDIParentForm != null && BaseForm.MDIParentForm.IsHandleCreated && OpenForm<frmLogin>() != null, "the dashboard and its login");
        }

        /// <summary>A user whose only group may see ViewerItems and is no coordinator group.</summary>
        public string ViewerName { get; }

        public frmParent Parent => (frmParent)BaseForm.MDIParentForm;

        /// <summary>Runs on the UI thread and waits for it.</summary>
        public T Run<T>(Func<T> action) => (T)Parent.Invoke(action);

        public void Run(Action action) => Parent.Invoke(action);

        /// <summary>Runs on the UI thread without waiting, for actions that open a modal dialog.</summary>
        public void Post(Action action) => Parent.BeginInvoke(action);

        public T OpenForm<T>(Func<T, bool> where = null) where T : Form
        {
            return (T)BaseForm.MDIParentForm.Invoke(new Func<T>(() =>
                Application.OpenForms.OfType<T>().Where(f => !f.IsDisposed && f.Visible).FirstOrDefault(f => where == null || where(f))));
        }

        /// <summary>The open form (a message box or dialog) with this title.</summary>
        public Form Dialog(string title) => OpenForm<Form>(f => f.Text == title);

        /// <summary>Clicks the button with this text on an open dialog.</summary>
        public void ClickOn(Form dialog, string buttonText)
        {
            Post(() => Find<Button>(dialog, b => b.Text.Replace("&", "") == buttonText).PerformClick());
        }

        public void WaitFor(Func<bool> condition, string what, int seconds = 30)
        {
            var end = DateTime.Now.AddSeconds(seconds);
            while (DateTime.Now < end)
            {
                if (BaseForm.MDIParentForm != null && BaseForm.MDIParentForm.IsHandleCreated && Run(condition))
                {
                    return;
                }
                Thread.Sleep(100);
            }
            throw new TimeoutException("Waited in vain for " + what + "; open: " +
                Run(() => string.Join(", ", Application.OpenForms.Cast<Form>().Select(f => $"{f.GetType().Name} '{f.Text}' {(f.Visible ? "shown" : "hidden")}"))));
        }

        public static T Find<T>(Control root, Func<T, bool> where) where T : Control
        {
            foreach (Control child in root.Controls)
            {
                if (child is T match && where(match))
                {
                    return match;
                }
                var found = Find(child, where);
                if (found != null)
                {
                    return found;
                }
            }
            return null;
        }

        public static T Find<T>(Control root, string name) where T : Control => Find<T>(root, c => c.Name == name);

        /// <summary>The open form of this type, once it is open.</summary>
        public T WaitForForm<T>(string what, Func<T, bool> where = null) where T : Form
        {
            WaitFor(() => OpenForm(where) != null, what);
            return OpenForm(where);
        }

        /// <summary>Clicks a dashboard menu item and returns the form it opens.</summary>
        public T OpenFromMenu<T>(string menu) where T : Form
        {
            ClickMenu(menu);
            return WaitForForm<T>(menu);
        }

        /// <summary>
        /// Types into a control and leaves it; on a data form, the form validates it so the value
        /// moves in.
        /// </summary>
        public void Enter(Form form, string control, string text)
        {
            Run(() =>
            {
                var box = Find<Control>(form, control);
                box.Text = text;
                if (form is DataForm dataForm)
                {
                    dataForm.ForceControlValidation(box);
                }
            });
        }

        /// <summary>The error the form shows beside a control.</summary>
        public string ErrorOn(DataForm form, string control)
        {
            var errors = (ErrorProvider)typeof(DataForm).GetField("_errorProvider", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
            return Run(() => errors.GetError(Find<Control>(form, control)));
        }

        /// <summary>A toolbar or menu item of the dashboard, at any depth.</summary>
        public ToolStripItem MenuItem(string name) => Run(() => Find<ToolStrip>(Parent, "toolMain").Items.FindToolStripItem(name) ?? Find<MenuStrip>(Parent, "mnuMain").Items.FindToolStripItem(name));

        /// <summary>Logs in through frmLogin and waits until the dashboard has set up its menus.</summary>
        public void LogIn(string user = DemoUser, string password = DemoPassword)
        {
            var login = OpenForm<frmLogin>();
            Run(() =>
            {
                login.txtUsername.Text = user;
                login.txtPassword.Text = password;
                login.cmdLogin.PerformClick();
            });
            WaitFor(() => Find<Panel>(Parent, "pnlLoading").Visible == false && Program.CurrentUserID != null, "the menus after login");
        }

        /// <summary>
        /// Starts a test from the login: windows a failed test left open (dialogs first) are
        /// closed, and the user is logged out.
        /// </summary>
        public void EnsureLoggedOut()
        {
            foreach (var form in Run(() => Application.OpenForms.Cast<Form>().Where(f => !(f is frmParent) && !(f is frmLogin)).Reverse().ToList()))
            {
                Post(form.Close);
                WaitFor(() => !form.Visible || form.IsDisposed, "a window left open to close");
            }
            if (Program.CurrentUserID != null)
            {
                LogOut();
            }
        }

        /// <summary>
        /// Clicks a dashboard menu item as a user does: its drop-downs are opened first.
        /// </summary>
        public void ClickMenu(string name)
        {
            Post(() =>
            {
                var item = MenuItem(name);
                var owners = new List<ToolStripDropDownItem>();
                for (var owner = item.OwnerItem as ToolStripDropDownItem; owner != null; owner = owner.OwnerItem as ToolStripDropDownItem)
                {
                    owners.Insert(0, owner);
                }
                owners.ForEach(owner => owner.ShowDropDown());
                item.PerformClick();
            });
        }

        /// <summary>
        /// Clicks a list menu button (Open, Delete, ...) on the first row that matches, as the
        /// grid does for a click on it. Posted, since the button may open a modal dialog.
        /// </summary>
        public void ClickListButton(Control listHost, string button, Func<DataGridViewRow, bool> row)
        {
            Post(() =>
            {
                var grid = listHost as DataGridView ?? Find<DataGridView>(listHost, "grdList");
                var column = grid.Columns.Cast<DataGridViewColumn>().First(c => c.HeaderText == button);
                var clicked = grid.Rows.Cast<DataGridViewRow>().First(row);
                clicked.Selected = true;
                typeof(DataGridView).GetMethod("OnCellContentClick", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(grid, new object[] { new DataGridViewCellEventArgs(column.Index, clicked.Index) });
            });
        }

        /// <summary>Waits for the dialog with this title, clicks the button and waits for it to close.</summary>
        public void Answer(string title, string button)
        {
            WaitFor(() => Dialog(title) != null, "the dialog " + title);
            ClickOn(Dialog(title), button);
            WaitFor(() => Dialog(title) == null, "the dialog " + title + " to close");
        }

        /// <summary>
        /// Answers the file dialog with this title (Mono's Save/OpenFileDialog) with a file name
        /// and a button, and waits until it has closed.
        /// </summary>
        public void ChooseFile(string title, string path, string button = "Save")
        {
            WaitFor(() => Dialog(title) != null, "the file dialog " + title);
            var dialog = Dialog(title);
            var fileName = Run(() => Find<ComboBox>(dialog, c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown));
            Run(() => fileName.Text = path);
            WaitFor(() => fileName.Text == path, "the file name");
            ClickOn(dialog, button);
            WaitFor(() => Dialog(title) == null, "the file dialog to close");
        }

        /// <summary>Whether a list row shows this text in one of its cells.</summary>
        public static bool Shows(DataGridViewRow row, string text) => row.Cells.Cast<DataGridViewCell>().Any(c => c.Value as string == text);

        public void LogOut()
        {
            ClickMenu("mnuLogout");
            WaitFor(() => OpenForm<frmLogin>() != null, "the login after logout");
        }

        public void Dispose()
        {
            if (BaseForm.MDIParentForm != null)
            {
                Post(Application.Exit);
            }
        }
    }

    [CollectionDefinition("Program")]
    public class ProgramCollection : ICollectionFixture<ProgramFixture>
    {
    }
}
