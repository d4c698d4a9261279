using System;
using System.Windows.Forms;
using JalviLia.Business.Base.SearchQuery;
using CustomizationFilter = JalviLia.Business.Customization.Filter;

namespace JalviLia.JalviLia.ControlSets
{
    /// <summary>
    /// Names a filter and builds its query with the Filter.Query control. The List control saves
    /// what it returns.
    /// </summary>
    public partial class ListFilter : Form
    {
        public ListFilter()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Schema and Object give the query control the type whose fields it offers.
        /// </summary>
        public string Schema
        {
            get { return this.queryFilter.Schema; }
            set { this.queryFilter.Schema = value; }
        }

        public string Object
        {
            get { return this.queryFilter.Object; }
            set { this.queryFilter.Object = value; }
        }

        public string FilterName
        {
            get { return this.txtFilterName.Text; }
            set { this.txtFilterName.Text = value; }
        }

        /// <summary>
        /// The control edits a copy of the query it is given, so a cancelled edit leaves the
        /// cached filter as it was.
        /// </summary>
        public ISearchQuery Query
        {
            get { return this.queryFilter.SearchQuery; }
            set { this.queryFilter.SearchQuery = CustomizationFilter.ReadSearchFilter(CustomizationFilter.WriteSearchFilter(value)) as Query ?? new Query(); }
        }

        private void cmdOK_Click(object sender, EventArgs e)
        {
            // A query is stored as XML, which needs its field.
            if (string.IsNullOrWhiteSpace(this.FilterName) || string.IsNullOrEmpty(this.queryFilter.SearchQuery.FieldName))
            {
                MessageBox.Show("Name the filter and select its field.", "Filter", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            this.DialogResult = DialogResult.OK;
        }
    }
}
