/*
 * Opens and tracks the application's forms: static forms picked by type or by class name, list
 * forms, and data forms matched to a DataObject type by scanning the loaded assemblies. The
 * openers fill each form's Data dictionary, with a "userid" entry for static and list forms and a
 * "primarykey" entry for data forms. Each form they show has FormClosed hooked, so its close is
 * rebroadcast through the static BaseFormClosed event, and it opens as a child of the single
 * MDIParentForm unless a dialog owner is given. The communicator_ handlers turn requests raised by
 * the business layer into save dialogs, file writes, message boxes and screen openings, and they
 * write the user's answer back into the event args.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using JalviLia.Business.Base;
using JalviLia.JalviLia.Base.Forms.CustomEventArgs;
using DataObject = JalviLia.Business.Base.DataObject;

namespace JalviLia.JalviLia.Base.Forms
{
    [TypeDescriptionProvider(typeof(AbstractControlDescriptionProvider<BaseForm, Form>))]
    public abstract class BaseForm : Form
    {
        /// <summary>
        /// Shared by every BaseForm; modeless forms opened here become its MDI children.
        /// </summary>
        private static BaseForm _mdiParentForm;
        /// <summary>
        /// Per-form parameters filled in by the openers, read by subclasses and exposed through
        /// GetData.
        /// </summary>
        protected Dictionary<string, object> Data;
        public static BaseForm MDIParentForm
        {
            get { return _mdiParentForm; }
            // Once a non-null form is stored, any further set throws, including one that sets
            // null; while the field is unset, null may be set any number of times.
            set
            {
                if (_mdiParentForm != null)
                {
                    throw new InvalidOperationException("MDIParentForm can only be set once.");
                }
                _mdiParentForm = value;
            }
        }

        /// <summary>
        /// Raised with a null sender after any form opened through these helpers closes; since it
        /// is protected and static, only subclasses can subscribe, and one subscription sees the
        /// closes of all forms.
        /// </summary>
        protected static event EventHandler<BaseFormClosedEventArgs> BaseFormClosed;

        /// <summary>
        /// Wraps the form an opener created so that a caller can chain code to run on it, e.g.
        /// OpenStaticForm&lt;T&gt;().PostFormOpen(f =&gt; ...). When OpenDataForm fails to
        /// initialize, the wrapped form is null, so the action receives null.
        /// </summary>
        public class PostFormOpenResult
        {
            private BaseForm _baseForm;
            public PostFormOpenResult(BaseForm form)
            {
                _baseForm = form;
            }
            public void PostFormOpen(Action<BaseForm> action)
            {
                action(_baseForm);
            }
        }

        /// <summary>
        /// Scans each loaded assembly for a BaseForm-derived type whose simple Name equals
        /// formName, ignoring the namespace, and opens the first match; it returns null when
        /// nothing matches. The match must still implement IStaticForm, or the overload it calls
        /// throws.
        /// </summary>
        public static PostFormOpenResult OpenStaticForm(string formName, Dictionary<string, object> data)
        {
            IEnumerable<Type> implTypes;
            foreach(var assembly in AppDomain.CurrentDomain.GetAssemblies())
            {
                implTypes = assembly.GetTypes().Where(aType => typeof(BaseForm).IsAssignableFrom(aType));
                foreach (var implType in implTypes)
                {
                    if (implType.Name == formName)
                    {
                        return OpenStaticForm(implType, data);
                    }
                }
            }
            return null;
        }

        public static PostFormOpenResult OpenStaticForm<T>(Dictionary<string, object> data = null)
            where T : BaseForm
        {
            return OpenStaticForm(typeof(T), data);
        }

        /// <summary>
        /// Opens the form modally over owner; since ShowDialog blocks until the form closes, the
        /// returned result wraps a form that is already closed.
        /// </summary>
        public static PostFormOpenResult OpenStaticFormAsDialog<T>(IWin32Window owner, Dictionary<string, object> data = null)
            where T : BaseForm
        {
            return OpenStaticForm(typeof(T), data, owner);
        }

        /// <summary>
        /// Shows a save dialog titled from the event args and writes the outcome back into them:
        /// Cancel leaves no file name, and any other result reports OK with the chosen path. The
        /// dialog is disposed before returning.
        /// </summary>
        internal static void communicator_saveFileDialog(object sender, Business.Base.CustomEventArgs.SaveFileDialogEventArgs e)
        {
            SaveFileDialog saveFile = new SaveFileDialog { Title = e.Title };
            if (saveFile.ShowDialog() == DialogResult.Cancel)
            {
                e.MessageBoxResult = Business.Base.CustomEventArgs.MessageBoxEventArgs.MessageBoxResults.Cancel;
            }
            else
            {
                e.MessageBoxResult = Business.Base.CustomEventArgs.MessageBoxEventArgs.MessageBoxResults.OK;
                e.ChosenFileName = saveFile.FileName;
            }
            saveFile.Dispose();
        }

        internal static void communicator_writeFile(object sender, Business.Base.CustomEventArgs.WriteFileEventArgs e)
        {
            // Writes the whole byte array to the path, replacing the content of any existing file.
            System.IO.File.WriteAllBytes(e.File, e.Data);
        }

        /// <summary>
        /// Maps the business layer's button and icon choices to WinForms, shows the box and maps
        /// the answer back. Only YesNo gives Yes and No buttons; every other button type shows OK.
        /// Warning shows the warning icon, while Error and any other display type show the error
        /// icon.
        /// </summary>
        internal static void communicator_MessageBoxDialog(object sender, Business.Base.CustomEventArgs.MessageBoxEventArgs e)
        {
            MessageBoxButtons buttonType;
            switch (e.MessageBoxButtonType)
            {
                case Business.Base.CustomEventArgs.MessageBoxEventArgs.MessageBoxButtonTypes.YesNo:
                    buttonType = MessageBoxButtons.YesNo;
                    break;
                default:
                    buttonType = MessageBoxButtons.OK;
                    break;
            }

            MessageBoxIcon displayIcon;
            switch(e.MessageBoxDisplayType)
            {
                case Business.Base.CustomEventArgs.MessageBoxEventArgs.MessageBoxDisplayTypes.Warning:
                    displayIcon = MessageBoxIcon.Warning;
                    break;
                case Business.Base.CustomEventArgs.MessageBoxEventArgs.MessageBoxDisplayTypes.Error:
                default:
                    displayIcon = MessageBoxIcon.Error;
                    break;
            }
            DialogResult result = MessageBox.Show(e.Message, e.Title, buttonType, displayIcon);
            // Starts as NoResponse, so any dialog result other than Yes, No or OK is reported as
            // NoResponse.
            Business.Base.CustomEventArgs.MessageBoxEventArgs.MessageBoxResults messageBoxResult = Business.Base.CustomEventArgs.MessageBoxEventArgs.MessageBoxResults.NoResponse;
            switch (result)
            {
                case DialogResult.Yes:
                    messageBoxResult = Business.Base.CustomEventArgs.MessageBoxEventArgs.MessageBoxResults.Yes;
                    break;
                case DialogResult.No:
                    messageBoxResult = Business.Base.CustomEventArgs.MessageBoxEventArgs.MessageBoxResults.No;
                    break;
                case DialogResult.OK:
                    messageBoxResult = Business.Base.CustomEventArgs.MessageBoxEventArgs.MessageBoxResults.OK;
                    break;
            }
            e.MessageBoxResult = messageBoxResult;
        }

        public static PostFormOpenResult OpenStaticForm(Type formType, Dictionary<string, object> data = null, IWin32Window dialogOwner = null)
        {
            if (!typeof(IStaticForm).IsAssignableFrom(formType))
            {
                throw new ArgumentException("A form implementing IStaticForm is required.");
            }
            // Ensures a "userid" entry: a new dictionary holding the current user when none is
            // passed; otherwise the caller's dictionary is changed in place, and an existing
            // "userid" value is kept.
            if (data == null)
            {
                data = new Dictionary<string, object>() { { "userid", Program.CurrentUserID } };
            }
            else if (!data.ContainsKey("userid"))
            {
                data["userid"] = Program.CurrentUserID;
            }
            var form = (BaseForm)Activator.CreateInstance(formType);
            form.Data = data;
            form.FormClosed += BaseForm_FormClosed;
            // Without an owner, the form opens modeless as an MDI child. With an owner, it opens
            // modally and MdiParent stays unset, since a modal form cannot be an MDI child.
            if (dialogOwner == null)
            {
                form.MdiParent = MDIParentForm;
                form.Show();
            }
            else
            {
                form.ShowDialog(dialogOwner);
            }
            return new PostFormOpenResult(form);
        }
        /// <summary>
        /// Opens a list over Schema and Object. When present, the "nameoverride" entry must hold a
        /// string, and it replaces the default list name "List"; userid handling matches
        /// OpenStaticForm.
        /// </summary>
        public static PostFormOpenResult OpenListForm<T>(string Schema, string Object, Dictionary<string, object> data = null)
            where T : ListForm
        {
            ListForm form = Activator.CreateInstance<T>();
            if (data == null)
            {
                data = new Dictionary<string, object>() { { "userid", Program.CurrentUserID } };
            }
            else if (!data.ContainsKey("userid"))
            {
                data["userid"] = Program.CurrentUserID;
            }
            form.Data = data;
            string listName = "List";
            if(data.ContainsKey("nameoverride"))
            {
                listName = (string)data["nameoverride"];
            }
            form.Schema = Schema;
            form.Object = Object;
            form.ListName = listName;
            form.MdiParent = MDIParentForm;
            form.FormClosed += BaseForm_FormClosed;
            form.Show();
            return new PostFormOpenResult(form);
        }

        /// <summary>
        /// Data screens open by DataObject type and read the key from a "primarykey" entry through
        /// its string form, so a boxed int 42 and the string "42" both give 42L. Static screens
        /// open by class name, and other screen types are ignored.
        /// </summary>
        internal static void communicator_OpenScreen(object sender, Business.Base.CustomEventArgs.OpenScreenEventArgs e)
        {
            switch (e.ScreenType)
            {
                case Business.Base.CustomEventArgs.OpenScreenEventArgs.ScreenTypes.Data:
                    long? primaryKey = null;
                    if ((e.Data != null) && e.Data.ContainsKey("primarykey"))
                    {
                        primaryKey = long.Parse(e.Data["primarykey"].ToString());
                    }
                    OpenDataForm(e.DataObjectType, primaryKey, e.Data);
                    break;
                case Business.Base.CustomEventArgs.OpenScreenEventArgs.ScreenTypes.Static:
                    OpenStaticForm(e.ScreenName, e.Data);
                    break;
            }
        }

        public static PostFormOpenResult OpenDataForm<T>(long? PrimaryKey = null, Dictionary<string, object> data = null)
            where T : DataForm
        {
            return OpenDataForm(Activator.CreateInstance<T>(), PrimaryKey, data);
        }

        public static PostFormOpenResult OpenDataForm(Type relatedDataObjectType, long? PrimaryKey, Dictionary<string, object> data = null)
        {
            var dataObjectType = typeof(DataObject);
            // Rejects types outside the DataObject hierarchy, and DataObject itself, because only
            // a child type can be matched to a DataForm.
            if (!dataObjectType.IsAssignableFrom(relatedDataObjectType) || relatedDataObjectType == dataObjectType)
            {
                throw new ArgumentException(string.Format("Expected child type of DataObject; received: {0}", relatedDataObjectType.Name));
            }
            DataForm form = GetDataFormBasedOnDOType(relatedDataObjectType);
            if (form == null)
            {
                throw new ArgumentException(string.Format("There is no DataForm tied to the DataObject {0}", relatedDataObjectType.Name));
            }
            return OpenDataForm(form, PrimaryKey, data);
        }

        /// <summary>
        /// Fills the form and shows it in a fixed order: data, then Initialize (which applies
        /// security and may throw), then loading the record, the MDI parent, PostInitialize, and
        /// finally Show. IsInitalizing is true from before Initialize until after PostInitialize.
        /// </summary>
        private static PostFormOpenResult OpenDataForm(DataForm form, long? PrimaryKey, Dictionary<string, object> data = null)
        {
            // Adds the key to data only when a key is given and data lacks one; e.g. key 7 with
            // {"userid": 3} becomes {"userid": 3, "primarykey": 7}. An existing "primarykey" entry
            // wins over the argument, and with no key and no data, Data stays null.
            if (data == null && PrimaryKey.HasValue)
            {
                data = new Dictionary<string, object>() { { "primarykey", PrimaryKey } };
            }
            else if(data != null && !data.ContainsKey("primarykey") && PrimaryKey.HasValue)
            {
                data.Add("primarykey", PrimaryKey);
            }

            form.Data = data;
            form.IsInitalizing = true;
            try
            {
                form.Initialize();
            }
            catch(Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                form.Dispose();
                return new PostFormOpenResult(null);
            }
            if (PrimaryKey != null)
            {
                form.LoadWithPrimaryKey((long)PrimaryKey);
            }
            form.MdiParent = MDIParentForm;
            form.PostInitialize();
            form.IsInitalizing = false;
            form.FormClosed += BaseForm_FormClosed;
            form.Show();
            return new PostFormOpenResult(form);
        }

        /// <summary>
        /// Search through all of the assemblies for a DataForm that corresponds to the DataObject type.
        /// </summary>
        /// <param name="dataObjectType"></param>
        /// <returns>DataForm or null if none were found.</returns>
        private static DataForm GetDataFormBasedOnDOType(Type dataObjectType)
        {
            var dataFormType = typeof(DataForm);
            IEnumerable<Type> dataFormTypes;
            foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
            {
                dataFormTypes = assembly.GetTypes().Where(type => dataFormType.IsAssignableFrom(type) && type != dataFormType);
                foreach (Type df in dataFormTypes)
                {
                    // Each candidate is instantiated to read its DataObjectType, so every DataForm
                    // subclass needs a public parameterless constructor; the matching instance
                    // itself is returned and used as the form.
                    var form = (DataForm)Activator.CreateInstance(df);
                    if (form.DataObjectType == dataObjectType)
                    {
                        return form;
                    }
                }
            }
            return null;
        }

        private static void BaseForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Passes a single form's close on to the static event, with the closed form attached.
            var mdiChild = (BaseForm)sender;
            if (BaseFormClosed != null)
            {
                BaseFormClosed(null, new BaseFormClosedEventArgs() { ClosedForm = mdiChild });
            }
        }

        public IReadOnlyDictionary<string, object> GetData()
        {
            // Returns the Data dictionary itself as a read-only view, so later changes to Data
            // show through; the result is null when the opener set no data.
            return Data;
        }
    }
}
