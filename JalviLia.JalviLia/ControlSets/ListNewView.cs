using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using JalviLia.Business.Base.ListInfo;
using JalviLia.Business.Customization.Cache;
using JalviLia.JalviLia.Base.Forms;
using View = JalviLia.Business.Customization.View;

namespace JalviLia.JalviLia.ControlSets
{
    /// <summary>
    /// Names a view of a list and lays out its columns: the field (a dotted path for a related
    /// object's field), whether it shows, its header and its width. OK saves the View for the
    /// current user and list and refreshes the view cache, so the list's reload shows it.
    /// </summary>
    public partial class ListNewView : Form
    {
        private View view;
        private Type dataObjectType;

        /// <summary>
        /// A new view starts with the list set's own columns.
        /// </summary>
        public ListNewView(Type dataObjectType, BaseListSet defaultListSet, IReadOnlyDictionary<string, object> data, string schema, string obj, string listName)
            : this(new View() { UserID = Program.CurrentUserID, Schema = schema, Object = obj, ScreenName = listName }, dataObjectType)
        {
            foreach (DisplayField field in defaultListSet.DisplayFields(data))
            {
                this.grdColumns.Rows.Add(field.FieldName, true, field.DisplayOverride ?? FieldOf(field.FieldName), field.WidthOverride != 0 ? field.WidthOverride : View.ViewColumn.DefaultWidth);
            }
        }

        /// <summary>
        /// Shows the name and columns the view holds.
        /// </summary>
        protected ListNewView(View view, Type dataObjectType)
        {
            this.InitializeComponent();
            this.view = view;
            this.dataObjectType = dataObjectType;
            this.txtViewName.Text = view.ViewName;

            if (view.Columns != null)
            {
                View.ViewColumns viewColumns = new View.ViewColumns();
                viewColumns.ReadXML(XElement.Parse(view.Columns));
                foreach (View.ViewColumn column in viewColumns.ChildViewColumns)
                {
                    this.grdColumns.Rows.Add(column.Column, column.Visible, column.Display, column.Width);
                }
            }
        }

        /// <summary>
        /// "ApprovalForUser.Username" gives "Username"; a format after a colon is dropped.
        /// </summary>
        private static string FieldOf(string column)
        {
            return column.Split(':')[0].Split('.').Last();
        }

        private void cmdAddField_Click(object sender, EventArgs e)
        {
            BaseForm.OpenStaticFormAsDialog<frmSelectFields>(this, new Dictionary<string, object>
                {
                    { "basetype", this.dataObjectType },
                    { "fieldinsertedeventhandler", new Action<object, Tuple<string, Type>>(this.FieldSelected) }
                });
        }

        private void FieldSelected(object sender, Tuple<string, Type> e)
        {
            (sender as frmSelectFields).Close();

            string column = e.Item1.Replace("{", "").Replace("}", "");
            this.grdColumns.Rows.Add(column, true, FieldOf(column), View.ViewColumn.DefaultWidth);
        }

        private void cmdRemove_Click(object sender, EventArgs e)
        {
            if (this.grdColumns.CurrentRow != null)
            {
                this.grdColumns.Rows.Remove(this.grdColumns.CurrentRow);
            }
        }

        private void cmdOK_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrWhiteSpace(this.txtViewName.Text))
            {
                MessageBox.Show("Name the view.", "View", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // The grid is ended first, so a cell still being edited counts.
            this.grdColumns.EndEdit();
            View.ViewColumns viewColumns = new View.ViewColumns();
            foreach (DataGridViewRow row in this.grdColumns.Rows)
            {
                // A width that is not a number gets the default, as when the XML is read.
                int width;
                viewColumns.ChildViewColumns.Add(new View.ViewColumn()
                {
                    Column = (string)row.Cells[this.colColumn.Index].Value,
                    Visible = true.Equals(row.Cells[this.colVisible.Index].Value),
                    Display = row.Cells[this.colDisplay.Index].Value as string,
                    Width = int.TryParse(Convert.ToString(row.Cells[this.colWidth.Index].Value), out width) ? width : View.ViewColumn.DefaultWidth,
                });
            }

            this.view.ViewName = this.txtViewName.Text;
            this.view.Columns = viewColumns.WriteXML().ToString();

            Dictionary<string, string> errorMessages = new Dictionary<string, string>();
            if (!this.view.PerformSave(errorMessages, null, null, null))
            {
                MessageBox.Show("An error occurred while saving the view:" + Environment.NewLine + string.Join(Environment.NewLine, errorMessages.Values.Select((error) => "* " + error)), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            global::JalviLia.Base.Cache.Cache.GetCache<ViewCache>().RefreshView(this.view.ViewID);
            this.DialogResult = DialogResult.OK;
        }
    }
}
