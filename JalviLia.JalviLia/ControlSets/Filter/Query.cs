/*
 * A user control that edits one condition of a search query: a field, a filter type and the value
 * or values to compare against, all kept in SearchQuery. On load it looks up the data object type
 * from Schema and Object, fills the filter-type combo with every QueryTypes value, and then sets
 * the controls from the existing SearchQuery while suppressEvents is on, so that step does not
 * write back into the query. Picking a field through the field-selection dialog, or changing the
 * filter type, runs SetupValues. That call clears and hides every value input, nulls Value, Low
 * and High, then shows the inputs that fit the field type: date pickers, enum combos, text boxes,
 * or the list box and button for List. Edits in those inputs are converted and stored in
 * SearchQuery.Value, Low or High.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;

using JalviLia.Base;
using JalviLia.Base.Attributes;
using JalviLia.Business.Base;
using JalviLia.Business.Base.SearchQuery;
using JalviLia.JalviLia.Base.Forms;

using QueryTypes = JalviLia.Business.Base.SearchQuery.Query.QueryTypes;


namespace JalviLia.JalviLia.ControlSets.Filter
{
    public partial class Query : UserControl
    {
        #region ================================================================ CONSTRUCTORS ================================================================

        public Query()
        {
            // The filter-type combo stays empty here; Query_Load fills it, so the control has no
            // choices until it is loaded.
            InitializeComponent();
        }

        #endregion


        #region ================================================================ PRIVATE CLASSES ================================================================

        /// <summary>
        /// Represents a single filter type item within a Combo Box.
        /// </summary>
        private class FilterTypeItem
        {
            public FilterTypeItem(QueryTypes queryType)
            {
                this.QueryType = queryType;
            }

            public QueryTypes QueryType { get; }

            /// <summary>
            /// The combo shows this text, which is the enum name of the query type.
            /// </summary>
            public override string ToString()
            {
                return this.QueryType.ToString();
            }
        }


        /// <summary>
        /// Represents a single enum item within a Combo Box, this allows storing the enum value in conjunction with the display of the item.
        /// We need to do this because the item could have a full-name or an enumcode attribute, either way, we want to display something
        /// different than what is stored in the dropdown itself.
        /// </summary>
        private class EnumItem
        {
            public EnumItem(Enum enumValue, int value)
            {
                this.Enum = enumValue;
                this.Value = value;
            }


            public Enum Enum { get; }

            public int Value { get; }


            /// <summary>
            /// Looks up the enum member by name; if it has an EnumCodeAttribute, that attribute's
            /// FullName is shown, otherwise the ToDisplay text.
            /// </summary>
            public override string ToString()
            {
                if (this.Enum.GetType().GetMember(this.Enum.ToString()).First().GetCustomAttributes(typeof(EnumCodeAttribute), false).Any())
                {
                    return (this.Enum.GetType().GetMember(this.Enum.ToString()).First().GetCustomAttributes(typeof(EnumCodeAttribute), false).First() as EnumCodeAttribute).FullName;
                }
                else
                {
                    return this.Enum.ToDisplay();
                }
            }
        }

        #endregion


        #region ================================================================ PRIVATE VARIABLES ================================================================

        /// <summary>
        /// The data object type found from Schema and Object when the control loads; the
        /// field-selection dialog receives it as the type to choose fields from.
        /// </summary>
        private Type baseType;

        /// <summary>
        /// The property type of the selected field, which may be nullable. It is null until a field
        /// is chosen, and it decides which inputs appear and how text is converted.
        /// </summary>
        private Type fieldType;

        private string fieldName;

        /// <summary>
        /// Set while SetupFormBasedOnLoadedQuery restores the controls; while it is on, the change
        /// handlers and ClearHideAllValues return at once, so restored values are neither
        /// overwritten nor cleared.
        /// </summary>
        private bool suppressEvents;

        #endregion


        #region ================================================================ PROPERTIES ================================================================

        /// <summary>
        /// Schema and Object must be set before Load, because both are used to look up the data
        /// object type.
        /// </summary>
        public string Schema { get; set; }

        public string Object { get; set; }

        /// <summary>
        /// The condition this control edits; give it a new one before Load and the control shows
        /// its field, type and values.
        /// </summary>
        public global::JalviLia.Business.Base.SearchQuery.Query SearchQuery { get; set; } = new global::JalviLia.Business.Base.SearchQuery.Query();

        #endregion


        #region ================================================================ EVENT HANDLERS ================================================================

        private void cmdSelectField_Click(object sender, EventArgs e)
        {
            // Opens the dialog modally and passes it the base type and FieldSelected as a
            // callback, in a dictionary under those two keys.
            global::JalviLia.JalviLia.Base.Forms.BaseForm.OpenStaticFormAsDialog<frmSelectFields>(this, new Dictionary<string, object>
                                                                                                   {
                                                                                                       { "basetype", this.baseType },
                                                                                                       { "fieldinsertedeventhandler", new Action<object, Tuple<string, Type>>(this.FieldSelected) }
                                                                                                   });
        }

        /// <summary>
        /// Runs as the dialog's callback and also with a null sender when a saved query is
        /// restored, so the dialog is closed only when there is one.
        /// </summary>
        private void FieldSelected(object sender, Tuple<string, Type> e)
        {
            if (sender != null)
            {
                (sender as frmSelectFields).Close();
            }
            
            // Every brace is removed, so "{Order.Total}" becomes "Order.Total".
            this.fieldName    = e.Item1.Replace("{", "").Replace("}", "");
            this.fieldType    = e.Item2;
            txtField.Text     = this.fieldName;

            // SetupValues runs before FieldName is stored, and it nulls Value, Low and High, so
            // values for the old field do not carry over.
            this.SetupValues();

            this.SearchQuery.FieldName = this.fieldName;
        }

        /// <summary>
        /// Shared by txtValue, dtpValue and cboValue; under Between the first box holds the lower
        /// bound, so it goes into Low instead of Value.
        /// </summary>
        private void QueryValueChanged(object sender, EventArgs e)
        {
            if (this.suppressEvents)
            {
                return;
            }

            var control = (sender as Control);
            if (cboFilterType.SelectedItem is FilterTypeItem && (cboFilterType.SelectedItem as FilterTypeItem).QueryType == QueryTypes.Between)
            {
                this.SearchQuery.Low = this.GetValue(control);
            }
            else
            {
                this.SearchQuery.Value = this.GetValue(control);
            }
        }

        /// <summary>
        /// A combo gives the Enum of its selected EnumItem, or null; a date picker gives its
        /// DateTime. A text box is converted to the field type, unwrapping nullable, so "42" for an
        /// int? field gives the int 42. Text that fails to convert, such as "abc", is cleared and
        /// null is returned.
        /// </summary>
        private object GetValue(Control ctrl)
        {
            if (ctrl is ComboBox cbox)
            {
                return (cbox.SelectedItem as EnumItem)?.Enum;
            }
            else if (ctrl is DateTimePicker dtpck)
            {
                return (dtpck.Value);
            }
            else if (ctrl is TextBox txtbox)
            {
                try
                {
                    return Convert.ChangeType(txtbox.Text, Nullable.GetUnderlyingType(this.fieldType) ?? this.fieldType);
                }
                catch
                {
                    txtbox.Text = string.Empty;
                }
            }

            return null;
        }

        /// <summary>
        /// Shared by txtHigh, dtpHigh and cboHigh; it writes the upper bound of a Between
        /// condition.
        /// </summary>
        private void QueryHighChanged(object sender, EventArgs e)
        {
            if (this.suppressEvents)
            {
                return;
            }

            var control = (sender as Control);

            this.SearchQuery.High = this.GetValue(control);
        }

        /// <summary>
        /// The input boxes are rebuilt first, which nulls the stored values; only then is the new
        /// filter type stored.
        /// </summary>
        private void cboFilterType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.suppressEvents)
            {
                return;
            }

            FilterTypeItem selecteditem = (cboFilterType.SelectedItem as FilterTypeItem);
            if (selecteditem == null)
            {
                return;
            }

            this.SetupValues();

            this.SearchQuery.QueryType = selecteditem.QueryType;
        }

        /// <summary>
        /// The combo must be filled before the restore, because the restore selects the matching
        /// item from its Items.
        /// </summary>
        private void Query_Load(object sender, EventArgs e)
        {
            this.baseType = global::JalviLia.Business.Base.DataObject.GetDataObjectType(this.Schema, this.Object);

            foreach (QueryTypes e_QueryType in Enum.GetValues(typeof(QueryTypes)))
            {
                cboFilterType.Items.Add(new Query.FilterTypeItem(e_QueryType));
            }

            this.SetupFormBasedOnLoadedQuery();
        }

        /// <summary>
        /// Picks the list editor from the field type. An enum gets a combo. A generic type whose
        /// first argument is an enum, such as a nullable enum, gets a combo of that inner enum
        /// type. DateTime or DateTime? gets a date picker, and anything else gets a text box.
        /// </summary>
        private void cmdList_Click(object sender, EventArgs e)
        {
            QueryList.ListTypes listtype;
            Type itemtype = fieldType;

            if (fieldType.BaseType == typeof(Enum))
            {
                listtype = QueryList.ListTypes.ComboBox;
            }
            else if (fieldType.IsGenericType && fieldType.GetGenericArguments()[0].BaseType == typeof(Enum))
            {
                listtype = QueryList.ListTypes.ComboBox;
                itemtype = fieldType.GetGenericArguments()[0];
            }
            else if (fieldType == typeof(DateTime) || fieldType == typeof(DateTime?))
            {
                listtype = QueryList.ListTypes.DatePicker;
            }
            else
            {
                listtype = QueryList.ListTypes.TextBox;
            }

            // The current Value is edited only if it is already a List<object>; otherwise the
            // dialog starts with an empty list.
            var dlg = new QueryList { List = (this.SearchQuery.Value as List<object> ?? new List<object>()), 
                                      ListType = listtype, 
                                      IntendedType = itemtype };
            dlg.ShowDialog();

            // On OK the list becomes the query value and is written to txtList as text.
            if (dlg.DialogResult == DialogResult.OK)
            {
                this.SearchQuery.Value = dlg.List;
                this.SetValue(dlg.List, null);
            }

            // The dialog is disposed here once its result and list have been read.
            dlg.Dispose();
        }

        #endregion


        #region ================================================================ PRIVATE SUBROUTINES ================================================================

        private void SetupFormBasedOnLoadedQuery()
        {
            if (this.SearchQuery == null)
            {
                return;
            }
           
            this.suppressEvents = true;

            // Events are off, so selecting this item does not run
            // cboFilterType_SelectedIndexChanged, which would clear the values still to be
            // restored.
            this.cboFilterType.SelectedItem = this.cboFilterType.Items.Cast<Query.FilterTypeItem>().FirstOrDefault(ei => (ei.QueryType == this.SearchQuery.QueryType));

            // The final object type is found along the dotted path and the last part is taken as
            // the property name, so "Order.Customer.Name" looks up "Name" on the type returned for
            // that path. FieldSelected then shows the boxes, and its ClearHideAllValues call
            // returns early while events are off.
            if (!string.IsNullOrEmpty(this.SearchQuery.FieldName))
            {
                var basetype = global::JalviLia.Business.Base.DataObject.GetDataObjectType(this.Schema, this.Object);
                var datatype = global::JalviLia.Business.Base.Binding.GetFinalDataObjectType(this.SearchQuery.FieldName, basetype);
                
                var fieldname = this.SearchQuery.FieldName;
                if (fieldname.Contains('.'))
                {
                    fieldname = fieldname.Substring(fieldname.LastIndexOf('.') + 1);
                }
                
                var prop       = datatype.GetProperty(fieldname);
                this.FieldSelected(null, new Tuple<string, Type>(this.SearchQuery.FieldName, prop.PropertyType));
            }
            
            // Null and NotNull have no value boxes, so nothing is restored for them.
            switch (this.SearchQuery.QueryType)
            {
                case QueryTypes.Equal:
                case QueryTypes.List:
                case QueryTypes.Greater:
                case QueryTypes.NotEqual:
                    this.SetValue(this.SearchQuery.Value, null);
                    break;
                case QueryTypes.Between:
                    this.SetValue(this.SearchQuery.Low, this.SearchQuery.High);
                    break;
            }

            // Events are turned back on only after every control is set, so later user edits write
            // into SearchQuery again.
            this.suppressEvents = false;
        }

        /// <summary>
        /// A single value goes into the input that fits the field type, and a list goes into
        /// txtList as text. The upper bound is set on its own and only when it is not null.
        /// </summary>
        private void SetValue(object value, object high)
        {
            if ((value != null) && 
                !(value is List<object>))
            {
                // Picks the combo item whose Enum equals the value; if none matches, the selection
                // is left as it is.
                if ((this.fieldType.BaseType == typeof(Enum)) || (Nullable.GetUnderlyingType(this.fieldType)?.BaseType == typeof(Enum)))
                {
                    foreach (EnumItem item in this.cboValue.Items.Cast<EnumItem>())
                    {
                        if (item.Enum.Equals(value))
                        {
                            this.cboValue.SelectedItem = item;
                            break;
                        }
                    }
                }
                else if ((this.fieldType == typeof(DateTime)) || (this.fieldType == typeof(DateTime?)))
                {
                    this.dtpValue.Value = ((DateTime?)value ?? DateTime.Now);
                }
                else
                {
                    this.txtValue.Text = value.ToString();
                }
            }
            else if ((value != null) &&
                     (value is List<object>))
            {
                // Items are joined with ", ". Enums appear as their integer values, dates as
                // MM/dd/yyyy, and anything else by ToString, so a list holding "A" and "B" shows
                // "A, B".
                StringBuilder builder = new StringBuilder();

                foreach (object item in (value as List<object>))
                {
                    if (builder.Length != 0)
                    {
                        builder.Append(", ");
                    }

                    if (item is Enum eItem)
                    {
                        builder.Append(Convert.ToInt32(eItem));
                    }
                    else if ((item is DateTime) || (item is DateTime?))
                    {
                        DateTime? dtItem = (item as DateTime?);
                        builder.Append(dtItem?.ToString("MM/dd/yyyy") ?? DateTime.Now.ToString("MM/dd/yyyy"));
                    }
                    else
                    {
                        builder.Append(item?.ToString());
                    }
                }

                this.txtList.Text = builder.ToString();
            }

            if (high != null)
            {
                if ((this.fieldType.BaseType == typeof(Enum)) || (Nullable.GetUnderlyingType(this.fieldType)?.BaseType == typeof(Enum)))
                {
                    foreach (EnumItem item in this.cboHigh.Items.Cast<EnumItem>())
                    {
                        if (item.Enum.Equals(high))
                        {
                            this.cboHigh.SelectedItem = item;
                            break;
                        }
                    }
                }
                else if ((this.fieldType == typeof(DateTime)) || (this.fieldType == typeof(DateTime?)))
                {
                    this.dtpHigh.Value = ((DateTime?)high ?? DateTime.Now);
                }
                else
                {
                    this.txtHigh.Text = high.ToString();
                }
            }
        }

        /// <summary>
        /// Hides and resets every value input, empties both enum combos and nulls the three stored
        /// values; it does nothing while events are suppressed, so a restore keeps the saved
        /// values.
        /// </summary>
        private void ClearHideAllValues()
        {
            if (this.suppressEvents)
            {
                return;
            }

            this.lblValue.Visible = false;

            this.txtValue.Text    = "";
            this.txtValue.Visible = false;

            this.dtpValue.Value   = DateTime.Today;
            this.dtpValue.Visible = false;

            this.cboValue.Items.Clear();
            this.cboValue.Visible = false;

            this.lblHigh.Visible = false;

            this.txtHigh.Text    = "";
            this.txtHigh.Visible = false;

            this.dtpHigh.Value   = DateTime.Today;
            this.dtpHigh.Visible = false;

            this.cboHigh.Items.Clear();
            this.cboHigh.Visible = false;

            this.lblList.Visible = false;
            this.txtList.Visible = false;
            this.txtList.Text = "";

            this.cmdList.Visible = false;

            // These nulls come after the resets above, because resetting a box raises its change
            // event, and that would otherwise leave a value such as today's date in the query.
            this.SearchQuery.Value = null;
            this.SearchQuery.Low   = null;
            this.SearchQuery.High  = null;
        }

        /// <summary>
        /// Nothing is shown until both a filter type and a field have been chosen.
        /// </summary>
        private void SetupValues()
        {
            this.ClearHideAllValues();

            FilterTypeItem filtertypeitem = (cboFilterType.SelectedItem as FilterTypeItem);

            if ((filtertypeitem == null) ||
                (this.fieldType == null))
            {
                return;
            }

            // Equal, Greater and NotEqual show one box, and Between shows a pair.
            switch (filtertypeitem.QueryType)
            {
                case QueryTypes.Equal:
                case QueryTypes.Greater:
                case QueryTypes.NotEqual:
                    this.ShowValueBoxes(false);
                    break;
                case QueryTypes.Between:
                    this.ShowValueBoxes(true);
                    break;
                // Null and NotNull show no input boxes.
                case QueryTypes.Null:
                case QueryTypes.NotNull:
                    break;
                case QueryTypes.List:
                    this.lblList.Visible = true;
                    this.txtList.Visible = true;
                    this.cmdList.Visible = true;
                    break;
            }
        }

        /// <summary>
        /// Chooses the input kind from the field type; the High label and inputs are shown only
        /// when showHigh is true.
        /// </summary>
        private void ShowValueBoxes(bool showHigh)
        {
            this.lblList.Visible = false;

            this.lblValue.Visible = true;
            
            this.lblHigh.Visible  = showHigh;

            if ((this.fieldType == typeof(DateTime)) ||
                (this.fieldType == typeof(DateTime?)))
            {
                this.dtpValue.Visible = true;
                this.dtpHigh.Visible  = showHigh;

                // The pickers already hold a date and no change event fires when they become
                // visible, so the handlers are called directly to store the current dates in the
                // query.
                this.QueryValueChanged(this.dtpValue, new EventArgs());
                this.QueryHighChanged(this.dtpHigh, new EventArgs());
            }
            else if ((this.fieldType.BaseType == typeof(Enum)) ||
                     ((Nullable.GetUnderlyingType(this.fieldType) != null) && (this.fieldType.GetGenericArguments()[0].BaseType == typeof(Enum))))
            {
                Type enumtype;

                if (this.fieldType.BaseType == typeof(Enum))
                {
                    enumtype = this.fieldType;
                }
                else 
                {
                    enumtype = this.fieldType.GetGenericArguments()[0];
                }

                // Both combos get one EnumItem for each enum member, holding the member and its
                // integer value.
                foreach (Enum e_Enum in Enum.GetValues(enumtype))
                {
                    this.cboValue.Items.Add(new Query.EnumItem(e_Enum, Convert.ToInt32(e_Enum)));
                    this.cboHigh.Items.Add(new Query.EnumItem(e_Enum, Convert.ToInt32(e_Enum)));
                }
                cboValue.Visible = true;
                cboHigh.Visible  = showHigh;
            }
            else
            {
                // Any type that is neither a date nor an enum is typed as text and converted by
                // GetValue.
                txtValue.Visible = true;
                txtHigh.Visible  = showHigh;
            }
        }

        #endregion
    }
}
