/*
 * Base for forms that edit one DataObject. Initialize ties every control to validation, creates an
 * empty object of DataObjectType, calls the subclass's OnInitialize and then applies object and
 * field security from the caches. LoadWithPrimaryKey then replaces that object with a stored
 * record and copies its properties into the controls. Controls are bound to properties through a
 * Tag dictionary whose "datafield" entry names the property, and several controls on one field are
 * grouped into a MultiDataFieldContainer. Save succeeds only when the object saves and no control
 * still carries an error, and errors the object reports are shown beside the controls of their
 * fields.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using JalviLia.Base;
using JalviLia.Base.Attributes;
using JalviLia.Base.Cache;
using JalviLia.Business.Base;
using JalviLia.Business.Security;
using JalviLia.Business.Security.Cache;
using JalviLia.Data;
using System.ComponentModel;
using DataObject = JalviLia.Business.Base.DataObject;
using System.Reflection;

namespace JalviLia.JalviLia.Base.Forms
{
    /// <summary>
    /// General form which can display all data in an object that inherits from DataObject.
    /// </summary>
    [TypeDescriptionProvider(typeof(AbstractControlDescriptionProvider<DataForm, BaseForm>))]
    public abstract partial class DataForm : BaseForm
    {
        /// <summary>
        /// Matched on the exact runtime type, so a class derived from Button or Panel is still tied
        /// to validation.
        /// </summary>
        private HashSet<Type> _controlsToIgnoreForValidation = new HashSet<Type>() { typeof(Button), typeof(TabControl), typeof(TabControl.TabPageCollection), typeof(TabPage), typeof(Label), typeof(Form), typeof(Panel) };
        private ErrorProvider _errorProvider;
        /// <summary>
        /// Controls currently showing an error; Save fails while any remain.
        /// </summary>
        private HashSet<Control> outstandingErrorsOnControls = new HashSet<Control>();
        /// <summary>
        /// The object being edited: Initialize creates it empty when it is unset, and
        /// LoadWithPrimaryKey replaces it with the loaded record.
        /// </summary>
        private DataObject _do;
        private bool _isInitalizing;
        /// <summary>
        /// What the current view mode the DataForm is in
        /// </summary>
        public ViewMode CurrentViewMode;
        /// <summary>
        /// CurrentViewMode starts as New, the first member, and only LoadWithPrimaryKey switches it
        /// to Load; SaveAndClose reopens a form that was saved while still New.
        /// </summary>
        public enum ViewMode
        {
            New,
            Load
        }

        /// <summary>
        /// What the type of the DataObject is that the form is displaying/manipulating
        /// </summary>
        public abstract Type DataObjectType { get; }

        protected class ConversionExceptionBehaviors
        {
            public const string ClearValue = "clearvalue";
            public const string SetError = "seterror";
        }

        /// <summary>
        /// Calls OnInitialize and takes care of any security or generic preparation of the form to interact properly in a consistent manner.
        /// </summary>
        public void Initialize()
        {
            // Validation is tied before OnInitialize runs, so only the controls already in
            // Controls at this point are wired.
            TieControlsToValidation(Controls);
            if (_do == null)
            {
                _do = (DataObject)Activator.CreateInstance(DataObjectType);
            }
            // A fresh ErrorProvider is made on each call; SetError uses it, so SetError must not
            // run before Initialize.
            _errorProvider = new ErrorProvider();
            _errorProvider.BlinkStyle = ErrorBlinkStyle.NeverBlink;
            OnInitialize();
            // Security is looked up by the object's schema and name for the user's groups, so _do
            // must exist by this point.
            var objectSecurity = Cache.GetCache<ObjectSecurityCache>().GetCachedObjectSecurityForSecurityGroups(_do.GetSchema(), _do.GetName(), Program.CurrentSecurityGroups);
            bool isDenied = true;
            if (objectSecurity != null)
            {
                // ReadOnly disables every data-field control. Modifiable leaves controls enabled.
                // Any other value, or no security record, denies.
                if (objectSecurity.AccessType == ObjectSecurity.AccessTypes.ReadOnly)
                {
                    foreach (var dataField in GetDataFieldControls(Controls))
                    {
                        // For a grouped field, this disables the container, whose OnEnabledChanged
                        // passes the state on to each grouped control.
                        dataField.Value.Enabled = false;
                    }
                    isDenied = false;
                }
                if (objectSecurity.AccessType == ObjectSecurity.AccessTypes.Modifiable)
                {
                    isDenied = false;
                }
            }
            if(isDenied)
            {
                // Thrown to OpenDataForm, which shows the message and disposes the form.
                throw new Exception("You do not have permission to view this object");
            }

            // Field-level denials are kept only for this object's schema and name; each denied
            // field that has a control is disabled, and names without a control are skipped.
            var deniedFields = Cache.GetCache<DeniedFieldCache>().GetDeniedFieldsForSecurityGroups(Program.CurrentSecurityGroups).Where(cdf => cdf.Schema == _do.GetSchema() && cdf.Object == _do.GetName());
            if (deniedFields.Count() > 0)
            {
                var dataFieldControls = GetDataFieldControls(Controls);
                foreach (var deniedField in deniedFields)
                {
                    if (dataFieldControls.ContainsKey(deniedField.Field))
                    {
                        dataFieldControls[deniedField.Field].Enabled = false;
                    }
                }
            }
        }

        public abstract void OnInitialize();

        public virtual void PostInitialize()
        {
        }

        public void LoadWithPrimaryKey(long PrimaryKey)
        {
            // Each datafield name must be a public property of the loaded object; its value is
            // read by reflection and pushed through SetControlValueOnForm.
            DataObject loadedObject = DataObject.GetByPrimaryKey(DataObjectType, PrimaryKey);
            foreach (var dataField in GetDataFieldControls(Controls))
            {
                var value = loadedObject.GetType().GetProperty(dataField.Key).GetValue(loadedObject);
                SetControlValueOnForm(dataField.Value, value);
            }
            // The form's object becomes the loaded record only after all controls are filled, and
            // then the mode flips to Load.
            _do = loadedObject;
            CurrentViewMode = ViewMode.Load;
        }

        /// <summary>
        /// Walks the control tree depth first and maps each datafield name to its control. A second
        /// control with a name already seen at the same level turns the entry into a new
        /// MultiDataFieldContainer that holds both; e.g. "Yes" and "No" radio buttons tagged
        /// IsActive become one IsActive entry. Containers are rebuilt on each call, so two calls
        /// never return the same container instance.
        /// </summary>
        private Dictionary<string, Control> GetDataFieldControls(Control.ControlCollection controls)
        {
            Dictionary<string, Control> dataFields = new Dictionary<string, Control>();
            foreach (Control control in controls)
            {
                // Controls without a dictionary Tag are not data fields, but their children are
                // still searched.
                if (control.Tag != null && control.Tag is Dictionary<string, string>)
                {
                    var tag = (Dictionary<string, string>)control.Tag;
                    if (tag.ContainsKey("datafield"))
                    {
                        if(dataFields.ContainsKey(tag["datafield"]))
                        {
                            if(dataFields[tag["datafield"]] is MultiDataFieldContainer)
                            {
                                ((MultiDataFieldContainer)dataFields[tag["datafield"]]).DataControls.Add(control);
                            }
                            else
                            {
                                var tempControl = dataFields[tag["datafield"]];
                                var multiDataControl = new MultiDataFieldContainer(null);
                                multiDataControl.DataControls.Add(tempControl);
                                multiDataControl.DataControls.Add(control);
                                dataFields[tag["datafield"]] = multiDataControl;
                            }
                        }
                        else
                        {
                            dataFields.Add(tag["datafield"], control);
                        }
                    }
                }
                if (control.Controls.Count > 0)
                {
                    // Children's entries are merged with Add, so a field name must not appear both
                    // at this level and in a nested control.
                    foreach (var childDataField in GetDataFieldControls(control.Controls))
                    {
                        dataFields.Add(childDataField.Key, childDataField.Value);
                    }
                }
            }
            return dataFields;
        }

        /// <summary>
        /// Hook that receives a field name and a value and may replace the value; the base returns
        /// it unchanged.
        /// </summary>
        public virtual object PreValidate(string dataField, object guessedValue) { return guessedValue; }

        public virtual void SetControlValueOnForm(Control controlToSet, object valueToSet)
        {
            // Picks a display path by control type first, then by value type. A ComboBox or
            // ListBox given a string, a CheckBox given a bool, and any DateTimePicker all return
            // early. Other pairs fall through to the generic text path, which writes an enum's
            // member name and leaves the control untouched for null.
            if(controlToSet is MultiDataFieldContainer)
            {
                ((MultiDataFieldContainer)controlToSet).SetText(valueToSet);
                return;
            }
            if (controlToSet is ComboBox)
            {
                var combo = (ComboBox)controlToSet;
                if (valueToSet is string)
                {
                    var stringValue = (string)valueToSet;
                    combo.Text = stringValue;
                    return;
                }
                else if (valueToSet is Enum)
                {
                    // We need to find out the EnumCodeAttribute, if there is one.
                    var enumeratedValue = (Enum)valueToSet;
                    // An enum shows its EnumCodeAttribute FullName when the member has one;
                    // otherwise it shows its member name passed through CamelCaseToDisplay.
                    EnumCodeAttribute enumCode = enumeratedValue.GetType().GetRuntimeField(enumeratedValue.ToString()).GetCustomAttribute<EnumCodeAttribute>();
                    if (enumCode == null)
                    {
                        combo.Text = enumeratedValue.ToString().CamelCaseToDisplay();
                        return;
                    }
                    else
                    {
                        combo.Text = enumCode.FullName;
                        return;
                    }
                }
            }
            if (controlToSet is ListBox)
            {
                var list = (ListBox)controlToSet;
                if (valueToSet is string)
                {
                    var stringValue = (string)valueToSet;
                    list.Text = stringValue;
                    return;
                }
            }
            if (controlToSet is CheckBox)
            {
                var checkbox = (CheckBox)controlToSet;
                if (valueToSet is bool)
                {
                    bool boolValue = (bool)valueToSet;
                    checkbox.Checked = boolValue;
                    return;
                }
            }
            // An unset or null DateTime shows the current time, and a TimeSpan shows today at that
            // time of day.
            if (controlToSet is DateTimePicker)
            {
                var datepicker = (DateTimePicker)controlToSet;
                DateTime valueToSetAsDateTime = DateTime.Now;
                if (valueToSet is DateTime)
                {
                    valueToSetAsDateTime = (DateTime)valueToSet;
                    if(valueToSetAsDateTime == default(DateTime))
                    {
                        valueToSetAsDateTime = DateTime.Now;
                    }
                }
                if (valueToSet is TimeSpan)
                {
                    var valueToSetAsTimeSpan = (TimeSpan)valueToSet;
                    valueToSetAsDateTime = DateTime.Today + valueToSetAsTimeSpan;
                }

                datepicker.Value = valueToSetAsDateTime;
                return;
            }
            if (valueToSet is Enum)
            {
                valueToSet = ((Enum)valueToSet).ToString();
            }
            if (valueToSet != null)
            {
                // Date and time values get fixed formats only in a MaskedTextBox; in any other
                // control they fall through to ToString.
                if (valueToSet is DateTime || valueToSet.GetType().IsGenericType && valueToSet.GetType().GetGenericTypeDefinition().Equals(typeof(Nullable<>)) && Nullable.GetUnderlyingType(valueToSet.GetType()) == typeof(DateTime))
                {
                    if (controlToSet is MaskedTextBox)
                    {
                        DateTime value = (DateTime)valueToSet;
                        controlToSet.Text = value.ToString("MM/dd/yyyy");
                        return;
                    }
                }
                if (valueToSet is TimeSpan || valueToSet.GetType().IsGenericType && valueToSet.GetType().GetGenericTypeDefinition().Equals(typeof(Nullable<>)) && Nullable.GetUnderlyingType(valueToSet.GetType()) == typeof(TimeSpan))
                {
                    if (controlToSet is MaskedTextBox)
                    {
                        TimeSpan value = (TimeSpan)valueToSet;
                        // A TimeSpan of 9 hours 5 minutes gives "09:05"; any days are not shown.
                        controlToSet.Text = value.ToString("hh\\:mm");
                        return;
                    }
                }
                controlToSet.Text = valueToSet.ToString();
            }
        }

        private void TieControlsToValidation(Control.ControlCollection controlCollection)
        {
            // Hooks ValidateControlValue to Validating on every control in the tree except the
            // ignored types, whose children are still visited.
            foreach (Control control in controlCollection)
            {
                // Some controls don't need validation, such as buttons (valid unless disabled)
                if (!_controlsToIgnoreForValidation.Contains(control.GetType()))
                {
                    control.Validating += ValidateControlValue;
                }
                if (control.Controls.Count > 0)
                {
                    TieControlsToValidation(control.Controls);
                }
            }
        }

        public bool IsInitalizing
        {
            // True while OpenDataForm runs Initialize, the record load and PostInitialize; only
            // this assembly can set it.
            get { return _isInitalizing; }
            internal set { _isInitalizing = value; }
        }

        public long? GetPrimaryKey()
        {
            // Reads the property named after the object plus "ID"; e.g. an object named Customer
            // gives CustomerID.
            return (long?)_do.GetType().GetProperty(_do.GetName() + "ID").GetValue(_do);
        }

        /// <summary>
        /// Gets the property value located on the DataObject that the DataForm has loaded.
        /// </summary>
        /// <typeparam name="T">The type of the property you want to return. (ex. string, DateTime, etc.)</typeparam>
        /// <param name="propertyName">The name of the property to try and retrieve.</param>
        /// <returns>Value of the property or default/null T.</returns>
        public T GetValue<T>(string propertyName)
        {
            T value;
            // Any failure of TryGetValue yields default(T), so a 0 or null result cannot be told
            // apart from a missing property.
            if (_do.TryGetValue<T>(propertyName, out value))
            {
                return value;
            }
            return default(T);
        }

        public void CallMethodOnDataObject(string methodName, params object[] parameters)
        {
            // Looks up a public method by name; an unknown name returns without doing anything.
            var mInfo = _do.GetType().GetMethod(methodName);
            if (mInfo == null)
            {
                return;
            }
            mInfo.Invoke(_do, parameters);
        }

        public bool Save()
        {
            this.Enabled = false;
            this.Cursor = Cursors.WaitCursor;
            try
            {
                var errorMessages = new Dictionary<string, string>();
                // PerformSave runs first and on every call, so the object's own errors are
                // collected even when controls already hold errors; success needs both a good save
                // and no outstanding control error.
                var wasSaveSuccessful = _do.PerformSave(errorMessages) && !outstandingErrorsOnControls.Any();
                if (!wasSaveSuccessful)
                {
                    foreach (var error in errorMessages)
                    {
                        // Each error is keyed by field name and set on that field's control, or on
                        // a new group container when several controls share the field.
                        SetError(GetDataFieldControls(Controls).Where(kvp => kvp.Key == error.Key).Select(kvp => kvp.Value).First(), error.Value);
                    }
                    MessageBox.Show("One or more errors occurred.  Fix these errors before saving.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                return wasSaveSuccessful;
            }
            finally
            {
                // Re-enabled in finally, so an exception from the save does not leave the form
                // locked with a wait cursor.
                this.Enabled = true;
                this.Cursor = Cursors.Arrow;
            }
        }

        public void ForceControlValidation(Control control)
        {
            // Raises Validating on demand through the protected OnValidating, which both the .NET
            // Framework and Mono have (Mono has no NotifyValidating).
            typeof(Control).GetMethod("OnValidating", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { new CancelEventArgs() });
        }

        private void SetError(Control control, string message)
        {
            // An empty message clears the control's record and its ErrorProvider icon; any other
            // message records the control as having an error.
            if (string.IsNullOrEmpty(message))
            {
                if (outstandingErrorsOnControls.Contains(control))
                {
                    outstandingErrorsOnControls.Remove(control);
                }
                // Save sets a grouped field's error on a container made for that call, so it goes
                // when one of its controls is found valid.
                outstandingErrorsOnControls.RemoveWhere((c) => (c as MultiDataFieldContainer)?.DataControls.Contains(control) == true);
            }
            else
            {
                outstandingErrorsOnControls.Add(control);
            }
            _errorProvider.SetError(control, message);
        }

        /// <summary>
        /// Saves and closes the form. A new record opens again as saved, so that what hangs on its
        /// key (lists, rights) can be added. On a failed save the form stays open.
        /// </summary>
        protected void SaveAndClose()
        {
            // The mode is read before Save, so a record that was new when the save began is
            // treated as new.
            bool isNew = CurrentViewMode == ViewMode.New;
            if (Save())
            {
                if (isNew)
                {
                    ReopenWithPrimaryKey();
                }
                Close();
            }
        }

        protected void ReopenWithPrimaryKey()
        {
            var pIDProperty = _do.GetType().GetProperty(_do.GetName() + "ID");
            // Opens a fresh form for the same type with the saved key and the same Data;
            // OpenDataForm adds the key to Data only if it lacks a "primarykey" entry.
            OpenDataForm(DataObjectType, (long)pIDProperty.GetValue(_do), Data);
        }
    }
}
