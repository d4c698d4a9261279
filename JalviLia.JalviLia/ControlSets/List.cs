/*
 * Shows a read-only grid of data objects for one Schema, Object and ListName, with View and Filter
 * menus built from a list set found by reflection and from the current user's saved views and
 * filters held in caches. ReloadList drives everything: it finds the list set, rebuilds both
 * menus, adds button columns for list menus, builds data columns from the last-viewed view or the
 * list set's defaults, and then starts LoadData or LoadDefaultData. Those run the query on a
 * worker thread and marshal each row through Invoke into AddRow. The menu handlers save the user's
 * choice (IsLastViewed, IsLastUsed), refresh the cache entry and call ReloadList again. Button
 * cells carry a tag dictionary that grdList_CellContentClick turns into a MenuHandler call.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Xml.Linq;
using JalviLia.JalviLia.Base.Forms;
using JalviLia.Business.Base;
using JalviLia.Business.Base.Expression.Condition;
using JalviLia.Business.Base.ListInfo;
using JalviLia.Business.Base.SearchQuery;
using JalviLia.Business.Customization;
using JalviLia.Business.Customization.Cache;
using JalviLia.Business.Security;
using JalviLia.Business.Security.Cache;
using JalviLia.Base.Cache;
using JalviLia.Data;
using JalviLia.JalviLia.Properties;
using Binding = JalviLia.Business.Base.Binding;
using DataObject = JalviLia.Business.Base.DataObject;
using ListInfoFilter = JalviLia.Business.Base.ListInfo.ListFilter;
using View = JalviLia.Business.Customization.View;

namespace JalviLia.JalviLia.ControlSets
{
    public partial class List : UserControl
    {
        /// <summary>
        /// Set by the first successful GetDefaultListSet and reused by every later reload, so
        /// changing Schema, Object or ListName afterwards does not pick another list set.
        /// </summary>
        private BaseListSet defaultListSet = null;
        /// <summary>
        /// Rebuilt on each reload as an And group of the list set's IsBase filters, or null when
        /// there are none; both load methods AND it with the chosen filter.
        /// </summary>
        private SearchGroup baseFilter = null;
        /// <summary>
        /// The built-in filter in use when no saved filter is marked last used. It survives reloads
        /// so it can be checked again; Filter_Click sets it, and so does the first load.
        /// </summary>
        private ListInfoFilter selectedDefaultFilter = null;
        /// <summary>
        /// Counts the reloads, so that a load which a later reload replaced shows no error row.
        /// </summary>
        private int reloadCount = 0;

        /// <summary>
        /// Only builds the designer controls; data is loaded by the Load event.
        /// </summary>
        public List()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Optional source of extra key/value data. ReloadList merges it with the form's data for
        /// list filters, menus and display fields, and a button click adds its keys to the
        /// handler's data where the handler has none.
        /// </summary>
        public Func<Dictionary<string, object>> GetExtraMenuData { get; set; }

        /// <summary>
        /// Both events carry the clicked button's text; PreMenuClick fires before the enabled
        /// check, PostMenuClick after the handler's result is applied.
        /// </summary>
        public event EventHandler<string> PreMenuClick;
        public event EventHandler<string> PostMenuClick;

        /// <summary>
        /// These three identify the list set and select the user's saved views and filters, so they
        /// must be set before the control loads.
        /// </summary>
        public string Schema { get; set; }
        public string Object { get; set; }
        public string ListName { get; set; }

        /// <summary>
        /// Reads the Tag that AddRow stores on each row, which is the data object's primary key;
        /// the "as long?" gives null when the tag holds no boxed long, as on the error row.
        /// </summary>
        public long? SelectedPrimaryKey
        {
            get
            {
                if (this.grdList.SelectedRows.Count == 0)
                {
                    return null;
                }

                return this.grdList.SelectedRows[0].Tag as long?;
            }
        }

        /// <summary>
        /// The grid's live collection, so it also holds the single message row after an error.
        /// </summary>
        public DataGridViewRowCollection Rows
        {
            get
            {
                return this.grdList.Rows;
            }
        }

        private void List_Load(object sender, EventArgs e)
        {
            // In the designer there is no user or cache to load from, so loading is skipped.
            if (this.Site?.DesignMode == true) { return; }

            this.ReloadList();
        }

        /// <summary>
        /// Rebuilds menus, columns and rows from scratch; the rows themselves arrive later, from
        /// the async load started at the end. Every failure before the load starts ends in the
        /// error row.
        /// </summary>
        public void ReloadList()
        {
            // Raised before anything else, so a background load started by an earlier call sees a
            // different count in AwaitLoad and stays silent on failure.
            this.reloadCount++;
            try
            {
                // Only run for its side effect of setting defaultListSet; when no list set matches
                // it throws, and the error row is shown.
                this.GetDefaultListSet();
            }
            catch (Exception ex)
            {
                this.DisplayError(ex);
                return;
            }

            // Button columns and data columns are both rebuilt below, so old ones must go first or
            // the column offsets used by AddRow would shift.
            this.grdList.Rows.Clear();
            this.grdList.Columns.Clear();

            // removing all items from the menu
            List<ToolStripItem> itemsToRemove = new List<ToolStripItem>();

            // The View menu keeps four fixed items; every other item is a saved view added by an
            // earlier reload, with Edit and Delete children whose handlers are detached here.
            foreach (ToolStripItem item in this.mnuView.DropDownItems)
            {
                if (item != this.mnuDefault && item != this.mnuNew && item != this.separatorTop && item != this.separatorBottom)
                {
                    // Every non-fixed item was added as a ToolStripMenuItem, so the cast holds;
                    // built-in filter items have no children and skip this inner loop.
                    foreach (ToolStripItem subitem in (item as ToolStripMenuItem).DropDownItems)
                    {
                        subitem.Click -= this.Delete_Click;
                        subitem.Click -= this.Edit_Click;
                    }

                    item.Click -= this.View_Click;
                    // An open Edit/Delete drop-down of a removed item would paint without its owner.
                    (item as ToolStripMenuItem).HideDropDown();
                    itemsToRemove.Add(item);
                }
            }

            // The Filter menu keeps three fixed items; built-in filters and saved filters are both
            // removed and recreated below.
            foreach (ToolStripItem item in this.mnuFilter.DropDownItems)
            {
                if (item != this.mnuNewFilter && item != this.mnuFilterSeparatorTop && item != this.mnuFilterSeparatorBottom)
                {
                    foreach (ToolStripItem subitem in (item as ToolStripMenuItem).DropDownItems)
                    {
                        subitem.Click -= this.FilterDelete_Click;
                        subitem.Click -= this.FilterEdit_Click;
                    }

                    item.Click -= this.Filter_Click;
                    (item as ToolStripMenuItem).HideDropDown();
                    itemsToRemove.Add(item);
                }
            }

            // Removal happens after both loops because removing from a DropDownItems collection
            // while enumerating it would break the enumeration.
            foreach (ToolStripItem item in itemsToRemove)
            {
                if (this.mnuView.DropDownItems.Contains(item))
                {
                    this.mnuView.DropDownItems.Remove(item);
                }

                if (this.mnuFilter.DropDownItems.Contains(item))
                {
                    this.mnuFilter.DropDownItems.Remove(item);
                }
            }

            // resetting menu items to an unchecked state
            this.mnuDefault.Checked = false;

            // Index 2 is just after mnuDefault and separatorTop, so saved views go between the two
            // separators. With views A, B and C the menu reads Default, separator, A, B, C,
            // separator, New.
            int insertIndex = 2;

            // reloading views
            var viewCache = global::JalviLia.Base.Cache.Cache.GetCache<ViewCache>();
            var filterCache = global::JalviLia.Base.Cache.Cache.GetCache<FilterCache>();

            // Without these caches neither saved views nor saved filters can be listed, so the
            // error row is shown instead.
            if (viewCache == null || filterCache == null)
            {
                this.DisplayError(new Exception("Caches not found"));
                return;
            }

            if (!Program.CurrentUserID.HasValue)
            {
                this.DisplayError(new Exception("UserID not found"));
                return;
            }

            try
            {
                ViewCache.CachedView lastSelectedView = null;

                // Views are listed by name. Each view item's Tag holds its CachedView, and the
                // Edit and Delete children hold the view item, so their handlers reach the view
                // through two Tag hops.
                foreach (var view in viewCache.GetCachedViews(this.Schema, this.Object, this.ListName, Program.CurrentUserID).OrderBy((cv) => cv.ViewName))
                {
                    ToolStripMenuItem mi = new ToolStripMenuItem(view.ViewName);
                    mi.Click += this.View_Click;
                    mi.Tag = view;
                    // Each view marked last viewed is checked; if several are, the last one in
                    // name order becomes lastSelectedView.
                    if (view.IsLastViewed)
                    {
                        lastSelectedView = view;
                        mi.Checked = true;
                    }

                    ToolStripMenuItem edit = new ToolStripMenuItem("Edit");
                    edit.Tag = mi;
                    edit.Click += this.Edit_Click;
                    ToolStripMenuItem delete = new ToolStripMenuItem("Delete");
                    delete.Tag = mi;
                    delete.Click += this.Delete_Click;

                    mi.DropDownItems.AddRange(new ToolStripItem[] { edit, new ToolStripSeparator(), delete });

                    this.mnuView.DropDownItems.Insert(insertIndex, mi);
                    insertIndex++;
                }

                // reloading filters
                BaseForm parentForm = (BaseForm)this.ParentForm;

                // since this lists on this form may search on other objects we need to apply their filters as well as the one we have
                this.baseFilter = new SearchGroup() { SearchGroupType = SearchGroup.SearchGroupTypes.And };
                // The cast to BaseForm throws when the control is not on a BaseForm; that lands in
                // the catch below and shows the error row.
                Dictionary<string, object> data = new Dictionary<string, object>();

                if (parentForm.GetData() != null)
                {
                    // Union compares whole key/value pairs, so a key present in both sources with
                    // different values yields two pairs and ToDictionary throws, ending in the
                    // error row.
                    data = data.Union(parentForm.GetData()).ToDictionary((kvp) => kvp.Key, (kvp) => kvp.Value);
                }

                if (this.GetExtraMenuData != null)
                {
                    data = data.Union(this.GetExtraMenuData()).ToDictionary((kvp) => kvp.Key, (kvp) => kvp.Value);
                }

                // ListFilters is asked twice with the same data; IsBase filters feed baseFilter,
                // and the rest become menu entries below.
                foreach (var filter in this.defaultListSet.ListFilters(data).Where((lf) => lf.IsBase))
                {
                    this.baseFilter.Queries.Add(filter.Filter);
                }
                // A null baseFilter lets the load methods drop it, and when no filter is chosen
                // either, no query is sent.
                if (this.baseFilter.Queries.Count == 0) { this.baseFilter = null; }

                // Built-in filters go in at insertIndex - 1, so they fill indexes 0, 1, … above
                // mnuFilterSeparatorTop. With filters F1 and F2 the menu reads F1, F2, separator
                // (index 2), separator, New, and insertIndex ends at 3, between the separators,
                // where saved filters start.
                insertIndex = 1;
                foreach (var filter in this.defaultListSet.ListFilters(data).Where((lf) => !lf.IsBase))
                {
                    ToolStripMenuItem mi = new ToolStripMenuItem(filter.FilterName);
                    mi.Click += this.Filter_Click;
                    mi.Tag = filter;

                    this.mnuFilter.DropDownItems.Insert(insertIndex - 1, mi);

                    insertIndex++;
                }

                // Saved filters keep the cache's order; their Edit and Delete children reach the
                // filter through the parent item's Tag, as views do.
                FilterCache.CachedFilter lastSelectedFilter = null;

                foreach (var filter in filterCache.GetCachedFilters(this.Schema, this.Object, this.ListName, Program.CurrentUserID))
                {
                    ToolStripMenuItem mi = new ToolStripMenuItem(filter.FilterName);
                    mi.Click += this.Filter_Click;
                    mi.Tag = filter;
                    // As with views, each last-used filter is checked, and the last one met
                    // becomes lastSelectedFilter.
                    if (filter.IsLastUsed)
                    {
                        lastSelectedFilter = filter;
                        mi.Checked = true;
                    }

                    ToolStripMenuItem edit = new ToolStripMenuItem("Edit");
                    edit.Tag = mi;
                    edit.Click += this.FilterEdit_Click;
                    ToolStripMenuItem delete = new ToolStripMenuItem("Delete");
                    delete.Tag = mi;
                    delete.Click += this.FilterDelete_Click;

                    mi.DropDownItems.AddRange(new ToolStripItem[] { edit, new ToolStripSeparator(), delete });

                    this.mnuFilter.DropDownItems.Insert(insertIndex, mi);
                    insertIndex++;
                }

                // Runs before the data columns are made, so button columns come first in the grid;
                // the load methods count them to know where data cells start.
                this.LoadMenus(data);

                // Each tuple is a field path to query and whether it is shown in a column.
                List<Tuple<string, bool>> result = null;
                // With no last-viewed view the list set's default columns are used and Default is
                // checked.
                if (lastSelectedView == null)
                {
                    this.mnuDefault.Checked = true;
                    result = this.LoadDefaultView(data);
                }
                else
                {
                    result = this.LoadView(lastSelectedView);
                }

                // When no saved filter is marked last used, the built-in filter remembered in
                // selectedDefaultFilter is reapplied. On the first load, the entry at index 0,
                // where the built-in filters start, is picked and remembered. With no built-in
                // filter, index 0 is the top separator and the rows are loaded unfiltered.
                if (lastSelectedFilter == null)
                {
                    if (this.selectedDefaultFilter == null)
                    {
                        var mi = this.mnuFilter.DropDownItems[0] as ToolStripMenuItem;
                        if (mi != null) { mi.Checked = true; }
                        this.selectedDefaultFilter = mi?.Tag as ListInfoFilter;
                    }
                    else
                    {
                        // The rebuilt items are matched against the remembered filter by Equals.
                        // If none matches, nothing is checked, but the remembered filter is still
                        // applied to the query.
                        foreach (ToolStripItem item in this.mnuFilter.DropDownItems)
                        {
                            var filter = item.Tag as ListInfoFilter;
                            if (filter != null && filter.Equals(selectedDefaultFilter))
                            {
                                (item as ToolStripMenuItem).Checked = true;
                                break;
                            }
                        }
                    }

                    // The load is async void, so ReloadList returns before any row arrives; load
                    // failures are handled by AwaitLoad, not by the catch below.
                    this.LoadDefaultData(result, this.selectedDefaultFilter);
                }
                else
                {
                    this.LoadData(result, lastSelectedFilter);
                }
            }
            catch (Exception ex)
            {
                // Catches failures from everything before the load starts, including security
                // lookups, reflection and malformed view XML.
                this.DisplayError(ex);
            }
        }

        /// <summary>
        /// The clicked Delete item's Tag is the filter's menu item, whose Tag is the CachedFilter.
        /// The stored filter is loaded by key, deleted, dropped from the cache, and the list
        /// reloads.
        /// </summary>
        private void FilterDelete_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem mi = sender as ToolStripMenuItem;
            FilterCache.CachedFilter cachedFilter = (mi.Tag as ToolStripMenuItem).Tag as FilterCache.CachedFilter;
            global::JalviLia.Business.Customization.Filter filter = DataObject.GetByPrimaryKey<global::JalviLia.Business.Customization.Filter>(cachedFilter.FilterID.Value, null, null);
            filter.Delete(null);
            global::JalviLia.Base.Cache.Cache.GetCache<FilterCache>().RefreshFilter(filter.FilterID);

            this.ReloadList();
        }

        /// <summary>
        /// Opens the filter dialog seeded with the saved name and query; only OK saves anything,
        /// and a failed save shows the messages and leaves the list unchanged.
        /// </summary>
        private void FilterEdit_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem mi = sender as ToolStripMenuItem;
            FilterCache.CachedFilter cachedFilter = (mi.Tag as ToolStripMenuItem).Tag as FilterCache.CachedFilter;

            using ListFilter filterDialog = new ListFilter();
            filterDialog.Schema = this.Schema;
            filterDialog.Object = this.Object;
            filterDialog.FilterName = cachedFilter.FilterName;
            filterDialog.Query = cachedFilter.SearchFilter;
            DialogResult result = filterDialog.ShowDialog();

            if (result == DialogResult.OK)
            {
                global::JalviLia.Business.Customization.Filter filter = DataObject.GetByPrimaryKey<global::JalviLia.Business.Customization.Filter>(cachedFilter.FilterID.Value, null, null);

                // The filter is reloaded by key so that only name and query change on the stored
                // record.
                filter.FilterName = filterDialog.FilterName;
                filter.SearchFilter = filterDialog.Query;

                Dictionary<string, string> errorMessages = new Dictionary<string, string>();
                bool success = filter.PerformSave(errorMessages, null, null, null);
                if (!success)
                {
                    // The error dictionary is keyed by field, but only its values are shown, one
                    // bullet each.
                    StringBuilder errorBuilder = new StringBuilder().AppendLine("An error occurred attempting to save the Filter:");
                    foreach (var error in errorMessages)
                    {
                        errorBuilder.AppendLine("* " + error.Value);
                    }

                    MessageBox.Show(errorBuilder.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                // The cache entry is refreshed before the reload, so the rebuilt menu shows the
                // new name and query.
                global::JalviLia.Base.Cache.Cache.GetCache<FilterCache>().RefreshFilter(filter.FilterID);
                this.ReloadList();
            }
        }

        /// <summary>
        /// Makes the clicked filter current and reloads the list. A saved filter is marked last
        /// used; a built-in one clears the user's last-used saved filter, so that ReloadList falls
        /// back to selectedDefaultFilter.
        /// </summary>
        private void Filter_Click(object sender, EventArgs e)
        {
            // need to figure out if this is a default filter, or one that we've made
            ToolStripMenuItem mi = (ToolStripMenuItem)sender;
            // Built-in filter items hold a ListInfoFilter in their Tag, so this is null for them
            // and the else branch runs.
            FilterCache.CachedFilter cachedFilter = mi.Tag as FilterCache.CachedFilter;

            if (cachedFilter != null)
            {
                global::JalviLia.Business.Customization.Filter filter = DataObject.GetByPrimaryKey<global::JalviLia.Business.Customization.Filter>(cachedFilter.FilterID.Value, null, null);
                // Marks this saved filter last used and saves it; if the save fails, the list is
                // not reloaded.
                filter.IsLastUsed = true;
                Dictionary<string, string> errorMessages = new Dictionary<string, string>();
                bool success = filter.PerformSave(errorMessages, null, null, null);

                if (!success)
                {
                    StringBuilder errorBuilder = new StringBuilder("An error occurred while switching filters:");
                    foreach (var error in errorMessages)
                    {
                        errorBuilder.AppendLine("* " + error.Value);
                    }

                    MessageBox.Show(errorBuilder.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                global::JalviLia.Base.Cache.Cache.GetCache<FilterCache>().RefreshFilter(filter.FilterID);
            }
            else
            {
                // Finds the user's saved filter for this list that is marked last used; when one
                // is found, its flag is cleared so the built-in choice takes effect on reload.
                global::JalviLia.Business.Customization.Filter lastUsedFilter = DataObject.GetByQuery<global::JalviLia.Business.Customization.Filter>(new SearchGroup()
                    {
                        SearchGroupType = SearchGroup.SearchGroupTypes.And,
                        Queries = new List<ISearchQuery>()
                        {
                            new Query() { FieldName = "Schema", QueryType = Query.QueryTypes.Equal, Value = this.Schema },
                            new Query() { FieldName = "Object", QueryType = Query.QueryTypes.Equal, Value = this.Object },
                            new Query() { FieldName = "ScreenName", QueryType = Query.QueryTypes.Equal, Value = this.ListName },
                            new Query() { FieldName = "UserID", QueryType = Query.QueryTypes.Equal, Value = Program.CurrentUserID },
                            new Query() { FieldName = "IsLastUsed", QueryType = Query.QueryTypes.Equal, Value = true },
                        },
                    }, null, null, null);

                if (lastUsedFilter != null)
                {
                    lastUsedFilter.IsLastUsed = false;
                    Dictionary<string, string> errorMessages = new Dictionary<string, string>();
                    bool success = lastUsedFilter.PerformSave(errorMessages, null, null, null);

                    if (!success)
                    {
                        StringBuilder errorBuilder = new StringBuilder("An error occurred while switching filters:");
                        foreach (var error in errorMessages)
                        {
                            errorBuilder.AppendLine("* " + error.Value);
                        }

                        MessageBox.Show(errorBuilder.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }

                    global::JalviLia.Base.Cache.Cache.GetCache<FilterCache>().RefreshFilter(lastUsedFilter.FilterID);
                }

                // Remembered in the field because menu items are recreated on reload; ReloadList
                // checks the matching item and applies this filter.
                this.selectedDefaultFilter = mi.Tag as ListInfoFilter;
            }

            // Both branches reload, which rebuilds the menus and runs the query with the new
            // choice.
            this.ReloadList();
        }

        /// <summary>
        /// Reaches the view through the Edit item's Tag, which is the view's menu item.
        /// ListEditView does the editing; the list reloads only when the dialog returns OK.
        /// </summary>
        private void Edit_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem menuItemEdit = sender as ToolStripMenuItem;
            ToolStripMenuItem parentMenuItem = menuItemEdit.Tag as ToolStripMenuItem;
            ViewCache.CachedView view = parentMenuItem.Tag as ViewCache.CachedView;

            // edit dialog
            using ListEditView listEditView = new ListEditView(view);
            DialogResult dialogResult = listEditView.ShowDialog();

            if (dialogResult == DialogResult.OK)
            {
                this.ReloadList();
            }
        }

        /// <summary>
        /// Marks the clicked view last viewed, saves it and refreshes its cache entry, so the
        /// reload finds it as lastSelectedView and builds its columns.
        /// </summary>
        private void View_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem mi = sender as ToolStripMenuItem;
            ViewCache.CachedView cachedView = mi.Tag as ViewCache.CachedView;

            View view = DataObject.GetByPrimaryKey<View>(cachedView.ViewID.Value, null, null);
            view.IsLastViewed = true;
            Dictionary<string, string> errorMessages = new Dictionary<string, string>();
            bool success = view.PerformSave(errorMessages, null, null, null);

            if (!success)
            {
                StringBuilder errorBuilder = new StringBuilder("An error occurred while switching views:");
                foreach (var error in errorMessages)
                {
                    errorBuilder.AppendLine("* " + error.Value);
                }

                MessageBox.Show(errorBuilder.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            global::JalviLia.Base.Cache.Cache.GetCache<ViewCache>().RefreshView(view.ViewID);
            this.ReloadList();
        }

        /// <summary>
        /// Deletes the stored view behind the menu item and drops it from the cache before
        /// reloading. If it was the last-viewed one, the reload falls back to the default columns.
        /// </summary>
        private void Delete_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem menuItemDelete = sender as ToolStripMenuItem;
            ToolStripMenuItem parentMenuItem = menuItemDelete.Tag as ToolStripMenuItem;
            ViewCache.CachedView view = parentMenuItem.Tag as ViewCache.CachedView;

            View dataObject = DataObject.GetByPrimaryKey<View>(view.ViewID.Value, null, null);
            dataObject.Delete(null);
            global::JalviLia.Base.Cache.Cache.GetCache<ViewCache>().RefreshView(dataObject.ViewID);

            this.ReloadList();
        }

        /// <summary>
        /// Builds grid columns from the list set's display fields, skipping fields denied to the
        /// user's groups and fields of related objects they have no access to; bool properties get
        /// checkbox columns. Returns the field paths to query, all visible.
        /// </summary>
        private List<Tuple<string, bool>> LoadDefaultView(IReadOnlyDictionary<string, object> data)
        {
            ObjectSecurityCache securityCache = global::JalviLia.Base.Cache.Cache.GetCache<ObjectSecurityCache>();
            DeniedFieldCache deniedFieldCache = global::JalviLia.Base.Cache.Cache.GetCache<DeniedFieldCache>();

            List<string> selectedFields = new List<string>();

            Type baseDataObjectType = DataObject.GetDataObjectType(this.Schema, this.Object);

            foreach (var field in this.defaultListSet.DisplayFields(data))
            {
                // Only the part before the first colon is used to find the property, while the
                // full name is kept for the query. For "Customer.Name:x" the lookup uses
                // "Customer.Name" and then "Name".
                string fieldname = field.FieldName;
                Type fieldDisplayType = null;
                if (fieldname.Contains(':'))
                {
                    fieldname = fieldname.Substring(0, fieldname.IndexOf(':'));
                }

                // For a dotted path, Binding resolves the type at the end of the path; an instance
                // is made only to ask its schema and name for the security checks.
                if (fieldname.Contains('.'))
                {
                    // pulling data off of related object
                    Type relatedObjectType = Binding.GetFinalDataObjectType(fieldname, baseDataObjectType);
                    DataObject relatedObject = (DataObject)Activator.CreateInstance(relatedObjectType);
                    fieldname = fieldname.Substring(fieldname.LastIndexOf('.') + 1);

                    // checking for object security, as LoadView does
                    var securityResult = securityCache.GetCachedObjectSecurityForSecurityGroups(relatedObject.GetSchema(), relatedObject.GetName(), Program.CurrentSecurityGroups);
                    // A missing security record counts as no access, so the column is left out.
                    if (securityResult == null || securityResult.AccessType == ObjectSecurity.AccessTypes.None)
                    {
                        continue;
                    }

                    // checking for denied field
                    if (deniedFieldCache.GetCachedDeniedFieldForSecurityGroups(relatedObject.GetSchema(), relatedObject.GetName(), fieldname, Program.CurrentSecurityGroups) != null)
                    {
                        continue;
                    }
                    // The display type decides between checkbox and text columns; a property the
                    // type lacks gives a null here, and the exception ends in ReloadList's error
                    // row.
                    fieldDisplayType = relatedObjectType.GetProperty(fieldname).PropertyType;
                }
                else
                {
                    // checking for denied field
                    if (deniedFieldCache.GetCachedDeniedFieldForSecurityGroups(Schema, this.Object, fieldname, Program.CurrentSecurityGroups) != null)
                    {
                        continue;
                    }
                    fieldDisplayType = baseDataObjectType.GetProperty(fieldname).PropertyType;
                }

                // The full field name, suffix included, is what the query receives and what AddRow
                // binds through "{field}".
                selectedFields.Add(field.FieldName);

                DataGridViewColumn dataGridViewColumn = null;
                if (fieldDisplayType == typeof(bool))
                {
                    dataGridViewColumn = new DataGridViewCheckBoxColumn();
                }
                else
                {
                    dataGridViewColumn = new DataGridViewTextBoxColumn();
                }

                // Without an override the header is the bare property name, after the path and
                // colon suffix are stripped.
                dataGridViewColumn.HeaderText = field.DisplayOverride ?? fieldname;
                dataGridViewColumn.ReadOnly = true;
                // A zero width override keeps the grid's default column width.
                if (field.WidthOverride != 0)
                {
                    dataGridViewColumn.Width = field.WidthOverride;
                }

                this.grdList.Columns.Add(dataGridViewColumn);
            }

            // Every default field is visible, so AddRow writes all of them, in the same order as
            // the columns added above.
            return selectedFields.Select((f) => new Tuple<string, bool>(f, true)).ToList();
        }

        /// <summary>
        /// Sorts by the list set's sort fields, or, when it has none, by every displayed field in
        /// column order with SearchOrder's default direction. Then it runs the query on a worker
        /// thread and adds rows through Invoke.
        /// </summary>
        private async void LoadDefaultData(List<Tuple<string, bool>> fields, ListInfoFilter filter)
        {
            List<SearchOrder> searchOrders = new List<SearchOrder>();

            foreach (var field in this.defaultListSet.GetSortFields())
            {
                searchOrders.Add(new SearchOrder()
                {
                    FieldName = field.FieldName,
                    SortDirection = field.Descending ? SearchOrder.SortDirections.Descending : SearchOrder.SortDirections.Ascending
                });
            }

            if (!searchOrders.Any())
            {
                searchOrders.AddRange(fields.Select((tuple) => new SearchOrder { FieldName = tuple.Item1 }));
            }

            var baseDataObjectType = DataObject.GetDataObjectType(this.Schema, this.Object);

            // AwaitLoad observes the task, so an exception thrown on the worker thread comes back
            // here on the UI thread.
            await this.AwaitLoad(Task.Run(() =>
            {
                // Invoke blocks the worker until the UI thread has shown the message and disabled
                // menus and grid.
                this.ShowSearchingMessage();

                // Either member may be null; the group is sent only when at least one is set.
                SearchGroup searchQuery = new SearchGroup()
                {
                    SearchGroupType = SearchGroup.SearchGroupTypes.And,
                    Queries = new List<ISearchQuery>()
                {
                    this.baseFilter,
                    filter?.Filter,
                }
                };
                // When both are null the group is emptied, and the query argument below is passed
                // as null instead of an empty group.
                if (searchQuery.Queries.All((q) => q == null))
                {
                    searchQuery.Queries.Clear();
                }

                // Only the listed field paths are requested, including hidden ones.
                var results =
                    DataObject.GetManyByQuery(
                        baseDataObjectType,
                        searchQuery.Queries.Count == 0 ? null : searchQuery,
                        searchOrders,
                        null,
                        fields.Select((f) => f.Item1).ToList());

                // LoadMenus adds button columns before any data column, so their count is the
                // index of the first data cell.
                int columnOffset = 0;
                foreach (var cell in this.grdList.Columns)
                {
                    if (cell is DataGridViewButtonColumn)
                    {
                        columnOffset++;
                    }
                }

                // From here on the status reads "Loading results..." while rows are added.
                this.ShowLoadingMessage();

                // Each result costs one blocking Invoke to the UI thread, which adds one row.
                foreach (var dataObject in results)
                {
                    this.Invoke((MethodInvoker)delegate
                    {
                        // Only visible fields are written, matching the data columns, which were
                        // made for visible fields only.
                        this.AddRow(fields.Where((t) => t.Item2).Select((t) => t.Item1).ToList(), columnOffset, dataObject);
                    });
                }

                // Re-enables the menus and grid and hides the loading panel; it is not reached
                // when the query or a row throws, and in that case DisplayError clears the message
                // instead.
                this.ClearMessage();
            }));
        }

        /// <summary>
        /// Awaits a background load. A failed query or row shows the error row and enables the
        /// menus again, unless a later reload has replaced this load.
        /// </summary>
        private async Task AwaitLoad(Task load)
        {
            // The count is read when the load starts. If it began at 3 and the user reloads to 4
            // before it fails, 3 != 4, so the newer load's grid is not wiped by an error row.
            int reload = this.reloadCount;
            try
            {
                await load;
            }
            catch (Exception ex)
            {
                if (reload == this.reloadCount) { this.DisplayError(ex); }
            }
        }

        /// <summary>
        /// Adds one row for a data object: per-row tags for the leading button cells, then the
        /// bound values in the data columns after them.
        /// </summary>
        private void AddRow(List<string> fields, int columnOffset, DataObject dataObject)
        {
            int index = this.grdList.Rows.Add();
            DataGridViewRow row = this.grdList.Rows[index];
            // The primary key in the row Tag is what SelectedPrimaryKey returns.
            row.Tag = dataObject.PrimaryKey;

            // Each button cell gets its own tag with the handler type, this row's key and the
            // column data, plus enabled=false when the column's condition fails for this object.
            for (int i = 0; i < columnOffset; i++)
            {
                Dictionary<string, object> tag = new Dictionary<string, object>();

                var columnTag = (this.grdList.Columns[i] as DataGridViewButtonColumn).Tag as Dictionary<string, object>;
                Type handler = columnTag["handler"] as Type;
                Dictionary<string, object> columnData = columnTag["data"] as Dictionary<string, object>;
                ICondition enabledCondition = columnTag["enabledcondition"] as ICondition;

                Dictionary<string, object> conditionData = new Dictionary<string, object>();
                var form = (BaseForm)this.ParentForm;
                // Column data and form data are merged; a key in both with different values makes
                // ToDictionary throw, which ends the load in AwaitLoad's error path.
                conditionData = conditionData.Union(columnData).Union(form.GetData() ?? new Dictionary<string, object>()).ToDictionary((kvp) => kvp.Key, (kvp) => kvp.Value);
                // The data object is added under its own name, so the condition can refer to it;
                // Add throws if that name is already a key.
                conditionData.Add(dataObject.GetName(), dataObject);

                if (enabledCondition != null)
                {
                    var result = enabledCondition.Evaluate(conditionData);

                    // A failed condition only makes the button look disabled;
                    // grdList_CellContentClick reads the "enabled" entry to ignore the click.
                    if (!result)
                    {
                        // setting the cell to disabled
                        ((DataGridViewButtonCell)this.grdList[i, index]).FlatStyle = FlatStyle.Flat;
                        this.grdList[i, index].Style.ForeColor = SystemColors.ControlLight;
                        this.grdList[i, index].Style.SelectionBackColor = SystemColors.ControlLight;
                        tag["enabled"] = false;
                    }
                }

                tag.Add("handler", handler);
                tag.Add("primarykey", dataObject.PrimaryKey);
                tag.Add("data", columnData);

                this.grdList[i, index].Tag = tag;
            }

            // Data cells start right after the button columns.
            int columnIndex = columnOffset;
            foreach (var field in fields)
            {
                // Each field is rendered to a string through a "{field}" binding template on the
                // data object.
                var cellVal = Binding.GetString("{" + field + "}", dataObject);
                if (row.Cells[columnIndex] is DataGridViewCheckBoxCell)
                {
                    bool boolVal;
                    // Checkbox cells need a real bool; a string bool.TryParse cannot read leaves
                    // the cell empty.
                    if (bool.TryParse(cellVal, out boolVal))
                    {
                        row.Cells[columnIndex].Value = boolVal;
                    }
                }
                else
                {
                    row.Cells[columnIndex].Value = cellVal;
                }
                columnIndex++;
            }
        }

        /// <summary>
        /// Parses the saved view's column XML, keeps the columns the user may see, and adds grid
        /// columns for the visible ones. The returned list also holds hidden columns, so they are
        /// queried and sorted on but not written.
        /// </summary>
        private List<Tuple<string, bool>> LoadView(ViewCache.CachedView view)
        {
            View.ViewColumns viewColumns = new View.ViewColumns();
            // Malformed view XML throws here and ends in ReloadList's error row.
            XElement xe = XElement.Parse(view.Columns);
            viewColumns.ReadXML(xe);

            var selectedFields = new List<Tuple<string, bool>>();
            ObjectSecurityCache securityCache = global::JalviLia.Base.Cache.Cache.GetCache<ObjectSecurityCache>();
            DeniedFieldCache deniedFieldCache = global::JalviLia.Base.Cache.Cache.GetCache<DeniedFieldCache>();

            Type baseDataObjectType = DataObject.GetDataObjectType(this.Schema, this.Object);

            // First pass: drop columns on related objects the user cannot access and fields denied
            // to the user's groups, keeping the view's order.
            foreach (var column in viewColumns.ChildViewColumns)
            {
                if (column.Column.Contains('.'))
                {
                    DataObject relatedObject = (DataObject)Activator.CreateInstance(Binding.GetFinalDataObjectType(column.Column, baseDataObjectType));

                    // checking for object security
                    var securityResult = securityCache.GetCachedObjectSecurityForSecurityGroups(relatedObject.GetSchema(), relatedObject.GetName(), Program.CurrentSecurityGroups);
                    if (securityResult == null || securityResult.AccessType == ObjectSecurity.AccessTypes.None)
                    {
                        continue;
                    }

                    // checking for denied field
                    string fieldname = column.Column.Substring(column.Column.LastIndexOf('.') + 1).Split(':')[0];
                    if (deniedFieldCache.GetCachedDeniedFieldForSecurityGroups(relatedObject.GetSchema(), relatedObject.GetName(), fieldname, Program.CurrentSecurityGroups) != null)
                    {
                        continue;
                    }
                }
                else
                {
                    // checking for denied field
                    if (deniedFieldCache.GetCachedDeniedFieldForSecurityGroups(Schema, this.Object, column.Column.Split(':')[0], Program.CurrentSecurityGroups) != null)
                    {
                        continue;
                    }
                }

                // Hidden columns are kept with false, so LoadData still requests and sorts on
                // them.
                selectedFields.Add(new Tuple<string, bool>(column.Column, column.Visible));
            }


            // Second pass: one grid column for each visible column that survived the first pass,
            // in view order, so indexes line up with the fields AddRow writes.
            foreach (var column in viewColumns.ChildViewColumns)
            {
                if (!column.Visible)
                {
                    continue;
                }

                // Matching is by column path; a column dropped by the security checks above gets
                // no grid column.
                if (!selectedFields.Select((t) => t.Item1).Contains(column.Column))
                {
                    continue;
                }

                Type displayType = null;
                Type dataType = DataObject.GetDataObjectType(this.Schema, this.Object);
                if (column.Column.Contains('.'))
                {
                    Type relatedType = Binding.GetFinalDataObjectType(column.Column, dataType);
                    string fieldname = column.Column.Substring(column.Column.LastIndexOf('.') + 1).Split(':')[0];
                    displayType = relatedType.GetProperty(fieldname).PropertyType;
                }
                else
                {
                    displayType = dataType.GetProperty(column.Column.Split(':')[0]).PropertyType;
                }

                DataGridViewColumn dataGridViewColumn;
                // As in LoadDefaultView, bool properties get checkbox columns so AddRow can parse
                // values into them.
                if (displayType == typeof(bool))
                {
                    dataGridViewColumn = new DataGridViewCheckBoxColumn();
                }
                else
                {
                    dataGridViewColumn = new DataGridViewTextBoxColumn();
                }

                dataGridViewColumn.ReadOnly = true;
                dataGridViewColumn.HeaderText = column.Display;
                // Unlike the default view, the saved width is applied as is; DataGridViewColumn
                // throws when it is below MinimumWidth, which ends in the error row.
                dataGridViewColumn.Width = column.Width;
                this.grdList.Columns.Add(dataGridViewColumn);
            }

            return selectedFields;
        }

        /// <summary>
        /// Adds one button column for each list menu the user's security groups allow for this
        /// list; a menu is matched to its permission by its button text.
        /// </summary>
        private void LoadMenus(IReadOnlyDictionary<string, object> data)
        {
            BaseListSet listSet = this.GetDefaultListSet();
            if (listSet == null)
            {
                return;
            }

            IEnumerable<ListMenu> menus = listSet.ListMenus(data);
            // Only security records for this Schema, Object and ListName count.
            IEnumerable<ListMenuSecurityCache.CachedListMenuSecurity> permittedMenus =
                global::JalviLia.Base.Cache.Cache.GetCache<ListMenuSecurityCache>()
                .GetListMenuSecuritiesForSecurityGroups(Program.CurrentSecurityGroups)
                .Where((clms) => clms.Schema == this.Schema && clms.Object == this.Object && clms.Name == this.ListName);

            foreach (ListMenu menu in menus)
            {
                string buttonText = null;
                Type handler = null;
                // Open and Delete use fixed handlers; Custom takes text and handler type from the
                // menu, and any other type leaves both null.
                switch (menu.MenuType)
                {
                    case ListMenu.MenuTypes.Open:
                        buttonText = "Open";
                        handler = typeof(OpenMenuHandler);
                        break;
                    case ListMenu.MenuTypes.Delete:
                        buttonText = "Delete";
                        handler = typeof(DeleteMenuHandler);
                        break;
                    case ListMenu.MenuTypes.Custom:
                        buttonText = menu.CustomDisplayText;
                        handler = menu.CustomAction;
                        break;
                }

                // The first record with the same text decides; no record, or Show false, hides the
                // button, so a menu without a record is never shown.
                var menuSecurity = permittedMenus.FirstOrDefault((lms) => lms.MenuText == buttonText);
                if (menuSecurity == null || !menuSecurity.Show) { continue; }

                // UseColumnTextForButtonValue makes every cell show the column text. The column
                // Tag is the template AddRow copies into each cell's own tag.
                DataGridViewButtonColumn dataGridViewButtonColumn = new DataGridViewButtonColumn()
                {
                    HeaderText = buttonText,
                    Text = buttonText,
                    UseColumnTextForButtonValue = true,
                    ReadOnly = true,
                    Tag = new Dictionary<string, object>()
                    {
                        { "handler", handler },
                        { "data", menu.Data },
                        { "enabledcondition", menu.EnabledCondition },
                    },
                };

                this.grdList.Columns.Add(dataGridViewButtonColumn);
            }
        }

        /// <summary>
        /// Scans every loaded assembly for types assignable to BaseListSet, creates each with its
        /// parameterless constructor and returns the first whose Schema, Object and Name match. The
        /// match is cached in defaultListSet.
        /// </summary>
        private BaseListSet GetDefaultListSet()
        {
            if (this.defaultListSet != null)
            {
                return this.defaultListSet;
            }

            Type baseListSetType = typeof(BaseListSet);
            foreach (var assembly in AppDomain.CurrentDomain.GetAssemblies())
            {
                // A type that cannot be created this way (abstract, or without a parameterless
                // constructor) throws, and ReloadList shows the error row.
                foreach (var type in assembly.GetTypes().Where((t) => baseListSetType.IsAssignableFrom(t) && t != baseListSetType))
                {
                    BaseListSet listSet = (BaseListSet)Activator.CreateInstance(type);
                    if (listSet.Schema == this.Schema && listSet.Object == this.Object && listSet.Name == this.ListName)
                    {
                        this.defaultListSet = listSet;
                        return this.defaultListSet;
                    }
                }
            }

            // Reached when no list set matches the three identifiers.
            throw new NotImplementedException("The specified ListSet was not found");
        }

        /// <summary>
        /// Hides the loading panel and replaces the whole grid with one column and one message row;
        /// the exception's details are not shown.
        /// </summary>
        private void DisplayError(Exception ex)
        {
            this.ClearMessage();

            this.Invoke((MethodInvoker)delegate
            {
                this.grdList.Rows.Clear();
                this.grdList.Columns.Clear();

                this.grdList.Columns.Add(new DataGridViewTextBoxColumn() { Width = 500 });
                this.grdList.Rows.Add(new DataGridViewRow()
                {
                    Cells = { new DataGridViewTextBoxCell() { Value = "An error occurred loading this list" } },
                });
            });
        }

        /// <summary>
        /// Opens ListNewView with the object type, list set, form data and list identifiers; the
        /// list reloads only when it returns OK.
        /// </summary>
        private void mnuNew_Click(object sender, EventArgs e)
        {
            BaseForm parent = (BaseForm)this.ParentForm;
            using ListNewView view = new ListNewView(DataObject.GetDataObjectType(this.Schema, this.Object), this.defaultListSet, parent.GetData(), this.Schema, this.Object, this.ListName);
            if (view.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            this.ReloadList();
        }

        /// <summary>
        /// Clears the last-viewed mark on the user's view for this list and refreshes its cache
        /// entry, so the reload builds the default columns.
        /// </summary>
        private void mnuDefault_Click(object sender, EventArgs e)
        {
            var lastSelectedView = DataObject.GetByQuery<View>(new SearchGroup()
                {
                    SearchGroupType = SearchGroup.SearchGroupTypes.And,
                    Queries = new List<ISearchQuery>()
                    {
                        new Query() { FieldName = "Schema", QueryType = Query.QueryTypes.Equal, Value = this.Schema },
                        new Query() { FieldName = "Object", QueryType = Query.QueryTypes.Equal, Value = this.Object },
                        new Query() { FieldName = "ScreenName", QueryType = Query.QueryTypes.Equal, Value = this.ListName },
                        new Query() { FieldName = "IsLastViewed", QueryType = Query.QueryTypes.Equal, Value = true },
                        new Query() { FieldName = "UserID", QueryType = Query.QueryTypes.Equal, Value = Program.CurrentUserID },
                    },
                }, null, null, null);

            if (lastSelectedView != null)
            {
                lastSelectedView.IsLastViewed = false;
                Dictionary<string, string> errorMessages = new Dictionary<string, string>();
                bool success = lastSelectedView.PerformSave(errorMessages, null, null, null);

                if (!success)
                {
                    StringBuilder errorBuilder = new StringBuilder("An error occurred unselecting the current view:");
                    foreach (var error in errorMessages)
                    {
                        errorBuilder.AppendLine("* " + error.Value);
                    }

                    MessageBox.Show(errorBuilder.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                global::JalviLia.Base.Cache.Cache.GetCache<ViewCache>().RefreshView(lastSelectedView.ViewID);
            }

            this.ReloadList();
        }

        /// <summary>
        /// Sorts by every field of the view, hidden ones included, in view order, then queries with
        /// the base filter and the saved filter's search filter on a worker thread, as
        /// LoadDefaultData does.
        /// </summary>
        private async void LoadData(List<Tuple<string, bool>> fields, FilterCache.CachedFilter filter)
        {
            List<SearchOrder> searchOrders = fields.Select((field) => new SearchOrder() { FieldName = field.Item1 }).ToList();

            var baseDataObjectType = DataObject.GetDataObjectType(this.Schema, this.Object);

            await this.AwaitLoad(Task.Run(() =>
            {
                this.ShowSearchingMessage();

                SearchGroup searchQuery = new SearchGroup()
                {
                    SearchGroupType = SearchGroup.SearchGroupTypes.And,
                    Queries = new List<ISearchQuery>()
                    {
                        this.baseFilter,
                        filter.SearchFilter,
                    },
                };
                // Cleared only when both parts are null, so the query argument below becomes null.
                if (searchQuery.Queries.All((q) => q == null))
                {
                    searchQuery.Queries.Clear();
                }

                var results =
                    DataObject.GetManyByQuery(
                        baseDataObjectType,
                        searchQuery.Queries.Count == 0 ? null : searchQuery,
                        searchOrders,
                        null,
                        fields.Select((f) => f.Item1).ToList());

                // Button columns come first, so their count is the first data column index.
                int colOffset = 0;
                foreach (var cell in this.grdList.Columns)
                {
                    if (cell is DataGridViewButtonColumn)
                    {
                        colOffset++;
                    }
                }

                this.ShowLoadingMessage();

                // One blocking Invoke per result adds its row on the UI thread.
                foreach (var dataObject in results)
                {
                    this.Invoke((MethodInvoker)delegate
                    {
                        this.AddRow(fields.Where((t) => t.Item2).Select((t) => t.Item1).ToList(), colOffset, dataObject);
                    });
                }

                this.ClearMessage();
            }));
        }

        private void mnuDefaultFilter_Click(object sender, EventArgs e)
        {
            var filter = DataObject.GetByQuery<global::JalviLia.Business.Customization.Filter>(new SearchGroup()
                {
                    SearchGroupType = SearchGroup.SearchGroupTypes.And,
                    Queries = new List<ISearchQuery>()
                    {
                        new Query() { FieldName = "Schema", QueryType = Query.QueryTypes.Equal, Value = this.Schema },
                        new Query() { FieldName = "Object", QueryType = Query.QueryTypes.Equal, Value = this.Object },
                        new Query() { FieldName = "ScreenName", QueryType = Query.QueryTypes.Equal, Value = this.ListName },
                        new Query() { FieldName = "IsLastUsed", QueryType = Query.QueryTypes.Equal, Value = true },
                        new Query() { FieldName = "UserID", QueryType = Query.QueryTypes.Equal, Value = Program.CurrentUserID },
                    },
                }, null, null, null);

            if (filter != null)
            {
                filter.IsLastUsed = false;
                Dictionary<string, string> errorMessages = new Dictionary<string, string>();
                bool success = filter.PerformSave(errorMessages, null, null, null);

                if (!success)
                {
                    StringBuilder errorBuilder = new StringBuilder("An error occurred unselecting the current filter:");
                    foreach (var error in errorMessages)
                    {
                        errorBuilder.AppendLine("* " + error.Value);
                    }

                    MessageBox.Show(errorBuilder.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }

            this.ReloadList();
        }

        /// <summary>
        /// Saves a new filter for the current user on this list, marked last used, so the reload
        /// selects it; a failed save shows the messages and changes nothing.
        /// </summary>
        private void mnuNewFilter_Click(object sender, EventArgs e)
        {
            using ListFilter filterDialog = new ListFilter() { Schema = this.Schema, Object = this.Object };
            filterDialog.ShowDialog();
            // The dialog's DialogResult property holds the same value ShowDialog returned.
            if (filterDialog.DialogResult == DialogResult.OK)
            {
                global::JalviLia.Business.Customization.Filter filter = new global::JalviLia.Business.Customization.Filter();
                filter.UserID = Program.CurrentUserID;
                filter.Schema = this.Schema;
                filter.Object = this.Object;
                filter.ScreenName = this.ListName;
                filter.FilterName = filterDialog.FilterName;
                filter.SearchFilter = filterDialog.Query;
                filter.IsLastUsed = true;

                Dictionary<string, string> errorMessages = new Dictionary<string, string>();
                bool success = filter.PerformSave(errorMessages, null, null, null);

                if (!success)
                {
                    StringBuilder errorBuilder = new StringBuilder().AppendLine("An error occurred while saving your new filter:");
                    foreach (var error in errorMessages)
                    {
                        errorBuilder.AppendLine("* " + error.Value);
                    }

                    MessageBox.Show(errorBuilder.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                // Refreshed before the reload so the new filter appears in the menu and is
                // applied.
                global::JalviLia.Base.Cache.Cache.GetCache<FilterCache>().RefreshFilter(filter.FilterID);
                this.ReloadList();
            }
        }

        /// <summary>
        /// Runs on the UI thread through Invoke and blocks the worker until done; it disables menus
        /// and grid and closes any open View or Filter drop-down while the query runs.
        /// </summary>
        private void ShowSearchingMessage()
        {
            this.Invoke((MethodInvoker)delegate
            {
                this.mnuOptions.Enabled = false;
                this.mnuView.HideDropDown();
                this.mnuFilter.HideDropDown();
                this.grdList.Enabled = false;
                this.panLoading.Visible = true;
                this.lblStatus.Text = "Running query...";
            });
        }

        /// <summary>
        /// The same lock-out as ShowSearchingMessage, with the text for the row-adding phase.
        /// </summary>
        private void ShowLoadingMessage()
        {
            this.Invoke((MethodInvoker)delegate
            {
                this.mnuOptions.Enabled = false;
                this.mnuView.HideDropDown();
                this.mnuFilter.HideDropDown();
                this.grdList.Enabled = false;
                this.panLoading.Visible = true;
                this.lblStatus.Text = "Loading results...";
            });
        }

        /// <summary>
        /// Undoes the lock-out; DisplayError also calls it, so a failed load does not leave the
        /// control disabled.
        /// </summary>
        private void ClearMessage()
        {
            this.Invoke((MethodInvoker)delegate
            {
                this.mnuOptions.Enabled = true;
                this.grdList.Enabled = true;
                this.panLoading.Visible = false;
                this.lblStatus.Text = string.Empty;
            });
        }

        /// <summary>
        /// Header clicks arrive with a row or column index of -1 and are ignored.
        /// </summary>
        private void grdList_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex < 0)
            {
                return;
            }

            DataGridViewCell cell = this.grdList[e.ColumnIndex, e.RowIndex];

            if (cell is DataGridViewButtonCell)
            {
                // PreMenuClick fires before the enabled check, so it is raised for disabled
                // buttons too. The text is kept, because a Refresh below removes the cell.
                string menuText = cell.Value as string;
                this.PreMenuClick?.Invoke(this, menuText);

                // setting up the tag
                Dictionary<string, object> tag = (Dictionary<string, object>)cell.Tag;
                // A disabled button stops here, after PreMenuClick but without PostMenuClick.
                if (tag.ContainsKey("enabled") && !(bool)tag["enabled"])
                {
                    return;
                }

                // The unboxing cast needs the stored primary key to be a boxed long, as AddRow's
                // tag holds.
                long primaryKey = (long)tag["primarykey"];
                Type handler = (Type)tag["handler"];
                Dictionary<string, object> data = (Dictionary<string, object>)tag["data"];
                // The handler type must derive from MenuHandler and have a parameterless
                // constructor.
                MenuHandler menuHandler = (MenuHandler)Activator.CreateInstance(handler);
                menuHandler.Data = data;

                if (this.GetExtraMenuData != null)
                {
                    var extraData = this.GetExtraMenuData();
                    if (extraData != null)
                    {
                        // The merge works on a copy, so the column's shared data dictionary is
                        // left unchanged; keys already in the handler's data win over extra data.
                        var mergedData = menuHandler.Data.ToDictionary((kvp) => kvp.Key, (kvp) => kvp.Value);
                        foreach (var kvp in extraData)
                        {
                            if (!mergedData.ContainsKey(kvp.Key))
                            {
                                mergedData.Add(kvp.Key, kvp.Value);
                            }
                        }

                        menuHandler.Data = mergedData;
                    }
                }

                Type dataObjectType = DataObject.GetDataObjectType(this.Schema, this.Object);

                // The handler gets the list's object type and this row's key.
                var response = menuHandler.Perform(dataObjectType, primaryKey);
                // Close closes the parent form and Refresh reloads the list. Any other result
                // leaves the list as it is.
                switch (response)
                {
                    case MenuHandler.PerformResult.Close:
                        this.ParentForm.Close();
                        break;
                    case MenuHandler.PerformResult.Refresh:
                        this.ReloadList();
                        break;
                }

                // Raised after Close or Refresh has run, with the text saved before the reload.
                this.PostMenuClick?.Invoke(this, menuText);
            }
        }
    }
}
