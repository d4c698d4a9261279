/*
 * Edits a list of query values in a dialog. The caller sets List, ListType and IntendedType before
 * showing it. On load, only the input that matches ListType is shown, and the list box is filled
 * from List. Add turns the current input into a typed value and appends it, Remove drops the
 * selected entry, and OK copies the list box back.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace JalviLia.JalviLia.ControlSets.Filter
{
    /// <summary>
    /// Edits the values of a List query: each value is entered in a text box, a date picker or a
    /// combo of IntendedType's members, as ListType says. List changes only on OK.
    /// </summary>
    public partial class QueryList : Form
    {
        public enum ListTypes
        {
            ComboBox,
            DatePicker,
            TextBox
        }

        public QueryList()
        {
            this.InitializeComponent();
        }

        public List<object> List { get; set; }
        public ListTypes ListType { get; set; }
        public Type IntendedType { get; set; }

        private void QueryList_Load(object sender, EventArgs e)
        {
            this.cboItem.Visible = this.ListType == ListTypes.ComboBox;
            this.dtpItem.Visible = this.ListType == ListTypes.DatePicker;
            this.txtItem.Visible = this.ListType == ListTypes.TextBox;

            if (this.ListType == ListTypes.ComboBox)
            {
                // Enum.GetValues throws unless IntendedType is an enum, so the ComboBox mode needs
                // an enum type.
                this.cboItem.Items.AddRange(Enum.GetValues(this.IntendedType).Cast<object>().ToArray());
            }

            // List must be set before the form loads.
            this.lstItems.Items.AddRange(this.List.ToArray());
        }

        private void cmdAdd_Click(object sender, EventArgs e)
        {
            object item = null;
            switch (this.ListType)
            {
                case ListTypes.ComboBox:
                    item = this.cboItem.SelectedItem;
                    break;
                case ListTypes.DatePicker:
                    // The time of day is dropped, so picking 14:30 on a day adds midnight of that
                    // day.
                    item = this.dtpItem.Value.Date;
                    break;
                case ListTypes.TextBox:
                    // As in the Query control: text that is not of the field's type is cleared.
                    try
                    {
                        // Convert.ChangeType cannot target Nullable<T>, so the underlying type is
                        // used. For int?, "42" gives the int 42, while "abc" throws and leaves
                        // item null.
                        item = Convert.ChangeType(this.txtItem.Text, Nullable.GetUnderlyingType(this.IntendedType) ?? this.IntendedType);
                    }
                    catch
                    {
                        this.txtItem.Text = string.Empty;
                    }
                    break;
            }

            // Item is null when the combo has no selection or the text failed to convert, so
            // nothing is added.
            if (item != null)
            {
                this.lstItems.Items.Add(item);
            }
        }

        private void cmdRemove_Click(object sender, EventArgs e)
        {
            if (this.lstItems.SelectedIndex >= 0)
            {
                this.lstItems.Items.RemoveAt(this.lstItems.SelectedIndex);
            }
        }

        private void cmdOK_Click(object sender, EventArgs e)
        {
            // The values keep the types they were added with.
            this.List = this.lstItems.Items.Cast<object>().ToList();
        }
    }
}
