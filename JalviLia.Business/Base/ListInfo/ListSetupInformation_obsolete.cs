/*
 * Builds a ready-to-display list of rows, columns and menus for one data object.
 * GetListSetupInformation finds the BaseListSet named by schema, object and list name. It keeps
 * the menus that the list-menu security cache shows for the caller's security groups, and it picks
 * a filter that is ANDed with the base filter. Each display field that the denied-field cache
 * allows becomes a column. Matching records are then fetched with just those fields, and each
 * record's values are copied into a row in column order. OpenMenuHandler opens a data screen for a
 * chosen row's primary key.
 */
using JalviLia.Business.Base.SearchQuery;
using JalviLia.Business.Security;
using JalviLia.Business.Security.Cache;
using JalviLia.Data;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace JalviLia.Business.Base.ListInfo
{
    public class ListSetupInformation
    {
        /// <summary>
        /// Starting each list empty lets GetListSetupInformation add to it without null checks.
        /// </summary>
        public ListSetupInformation()
        {
            Rows = new List<Business.Base.ListInfo.LSIRow>();
            Columns = new List<LSIColumn>();
            Menus = new List<Business.Base.ListInfo.LSIMenu>();
        }

        public List<LSIRow> Rows { get; set; }
        public List<LSIColumn> Columns { get; set; }
        public List<Business.Base.ListInfo.LSIMenu> Menus { get; set; }

        public Type DataObjectListType { get; set; }

        [Obsolete("Lists should be used instead of ListSetupInformation - use sparingly.  If ListSetupInformation is absolutely required, use pragmaa and a comment describing why.")]

        public static ListSetupInformation GetListSetupInformation(string schema, string objectName, string listName, Dictionary<string, object> data, IEnumerable<long> securityGroupIDs, string filterName = null)
        {
            // Returns null when no list set matches, before any cache or database work is done.
            var lst = GetListSet(schema, objectName, listName);
            if (lst == null)
                return null;

            var lsi = new ListSetupInformation();

            // The security entries are narrowed to this list's schema, object and name. Menus are
            // then matched to these entries by text.
            var cachedClms = JalviLia.Base.Cache.Cache.GetCache<ListMenuSecurityCache>().GetListMenuSecuritiesForSecurityGroups(securityGroupIDs)
                .Where(clms => clms.Schema == schema && clms.Object == objectName && clms.Name == listName);

            foreach (var menu in lst.ListMenus(data))
            {
                var cachedListMenu = cachedClms.FirstOrDefault(clms => clms.MenuText == menu.CustomDisplayText);

                // A menu is shown only if a matching entry exists and its Show is true; a menu
                // with no entry is left out. The match uses CustomDisplayText even for Open and
                // Delete menus.
                if (cachedListMenu != null && cachedListMenu.Show == true)
                {
                    Type handler;
                    string text;

                    switch (menu.MenuType)
                    {
                        case ListMenu.MenuTypes.Open:
                            text = "Open";
                            handler = typeof(OpenMenuHandler);
                            break;
                        case ListMenu.MenuTypes.Delete:
                            text = "Delete";
                            handler = typeof(DeleteMenuHandler);
                            break;
                        // Custom menus, and any menu type not listed, take their text and handler
                        // from the menu itself.
                        case ListMenu.MenuTypes.Custom:
                        default:
                            text = menu.CustomDisplayText;
                            handler = menu.CustomAction;
                            break;

                    }

                    // Every menu receives the same data dictionary that was passed in.
                    var lsiMenu = new LSIMenu()
                    {
                        Data = data,
                        DisplayText = text,
                        Handler = handler
                    };
                    lsi.Menus.Add(lsiMenu);
                }
            }

            // A named filter is used when filterName is given and found. Otherwise the list's
            // first filter is used, and that may be the base filter itself.
            Business.Base.ListInfo.ListFilter filter = null;
            if (filterName != null)
                filter = lst.ListFilters(data).Where(f => f.FilterName == filterName).FirstOrDefault();

            if (filter == null)
                filter = lst.ListFilters(data).FirstOrDefault();

            // The base filter is ANDed with the chosen one, so it always narrows the result. A
            // missing filter or base filter adds a null query, which the search skips.
            var baseFilter = lst.ListFilters(data).FirstOrDefault(f => f.IsBase == true);

            var searchGroup = new SearchGroup()
            {
                SearchGroupType = SearchGroup.SearchGroupTypes.And,
                Queries = new List<Business.Base.SearchQuery.ISearchQuery>() { filter?.Filter, baseFilter?.Filter }
            };

            var dataObjectType = DataObject.GetDataObjectType(schema, objectName);

            lsi.DataObjectListType = dataObjectType;

            var dbNames = new List<string>();

            var cachedDeniedField = JalviLia.Base.Cache.Cache.GetCache<DeniedFieldCache>();
            foreach (var property in lst.DisplayFields(data))
            {
                // For a dotted field such as "Group.Name", the type that owns the last part is
                // resolved. Its schema is the last namespace segment, so a type in
                // JalviLia.Business.ATP gives "ATP", and the field name is "Name".
                var finalType = Binding.GetFinalDataObjectType(property.FieldName, dataObjectType);
                var finalSchemaName = finalType.Namespace.Substring(finalType.Namespace.LastIndexOf('.') + 1);

                var finalFieldName = property.FieldName.Substring(property.FieldName.LastIndexOf('.') + 1);

                var cachedValue = cachedDeniedField.GetCachedDeniedFieldForSecurityGroups(
                     finalSchemaName,
                     finalType.Name,
                     finalFieldName,
                     securityGroupIDs);

                // A field denied for these security groups gets no column and is not fetched, so
                // it never reaches a row.
                if (cachedValue == null)
                {
                    LSIColumn.Types type;
                    // Both bool and bool? fields become checkboxes.
                    var propertyType = finalType.GetProperty(finalFieldName).PropertyType;
                    if ((Nullable.GetUnderlyingType(propertyType) ?? propertyType) == typeof(bool))
                        type = LSIColumn.Types.Checkbox;
                    else
                        type = LSIColumn.Types.Text;

                    // DisplayText falls back to the bare field name, and a width of 0 becomes 60.
                    lsi.Columns.Add(new LSIColumn()
                    {
                        DBName = property.FieldName,
                        DisplayText = property.DisplayOverride ?? finalFieldName,
                        Type = type,
                        WidthOverride = property.WidthOverride == 0 ? 60 : property.WidthOverride
                    });

                    dbNames.Add(property.FieldName);
                }
            }

            // Only the allowed field names are requested, passed as a fresh copy of the list.
            foreach (var record in DataObject.GetManyByQuery(dataObjectType, searchGroup.Queries.Count > 0 ? searchGroup : null, null, null, new List<string>(dbNames)))
            {
                var row = new LSIRow()
                {
                    PrimaryKey = record.PrimaryKey.Value
                };

                // Cells are added in dbNames order, which is the same order as the columns added
                // above.
                foreach (var dbName in dbNames)
                {
                    // A dotted name such as "Group.Name" is read through its navigations. A missing
                    // value leaves the cell Value null instead of throwing.
                    object cellValue = dbName.Split('.').Aggregate((object)record, (value, name) => { object v = null; (value as DataObject)?.TryGetValue(name, out v); return v; });

                    var cell = new LSICell()
                    {
                        DBName = dbName,
                        Value = cellValue
                    };

                    row.Cells.Add(cell);
                }
                lsi.Rows.Add(row);
            }
            
            return lsi;
        }

        /// <summary>
        /// Scans every loaded assembly and creates an instance of each type assignable to
        /// BaseListSet. It returns the first one whose Schema, Object and Name all match, or null
        /// if none does.
        /// </summary>
        private static BaseListSet GetListSet(string schema, string objectName, string listName)
        {
            var listSetType = typeof(BaseListSet);
            foreach (var assembly in AppDomain.CurrentDomain.GetAssemblies())
            {
                var listSetTypes = assembly.GetTypes().Where(t => listSetType.IsAssignableFrom(t));

                foreach (var type in listSetTypes)
                {
                    var listSet = (BaseListSet)Activator.CreateInstance(type);
                    if (listSet.Schema == schema && listSet.Object == objectName && listSet.Name == listName)
                        return listSet;
                }
            }

            return null;
        }
    }

    /// <summary>
    /// Holds one value of a row, keyed by the field name it came from.
    /// </summary>
    public class LSICell
    {
        public string DBName { get; set; }
        public object Value { get; set; }
    }

    /// <summary>
    /// Describes a column. DBName is the full field name, possibly dotted, and it matches the
    /// DBName of the cells in that column.
    /// </summary>
    public class LSIColumn
    {
        public string DisplayText { get; set; }
        public int WidthOverride { get; set; }
        public enum Types { Text = 0, Checkbox }
        public Types Type { get; set; }
        public string DBName { get; set; }
    }

    /// <summary>
    /// A shown menu entry: its text, the MenuHandler type to run, and the data given to the list.
    /// </summary>
    public class LSIMenu
    {
        public string DisplayText { get; set; }
        public Type Handler { get; set; }
        public Dictionary<string, object> Data { get; set; }
    }

    /// <summary>
    /// Cells starts out empty. PrimaryKey is the primary key of the record that the row shows.
    /// </summary>
    public class LSIRow
    {
        public LSIRow()
        {
            Cells = new List<LSICell>();
        }

        public List<LSICell> Cells { get; set; }

        public long PrimaryKey { get; set; }
    }

    /// <summary>
    /// Base class for menu actions. Perform acts on one record, given its data object type and
    /// primary key, and returns Close, Nothing or Refresh. Data starts as an empty dictionary.
    /// </summary>
    public abstract class MenuHandler
    {
        public enum PerformResult { Close = 0, Nothing, Refresh }
        public Dictionary<string, object> Data { get; set; } = new Dictionary<string, object>();

        public abstract PerformResult Perform(Type DataObjectType, long PrimaryKey);
    }

    public class OpenMenuHandler : MenuHandler
    {
        public override PerformResult Perform(Type DataObjectType, long PrimaryKey)
        {
            // A copy: the menu's Data dictionary serves every row, and the opened form keeps the
            // dictionary it is given as its own Data.
            Dictionary<string, object> data = new Dictionary<string, object>(Data);
            // The default Dictionary comparer is case-sensitive, so code that reads this value
            // must look up "primarykey" with exactly this spelling.
            data["primarykey"] = PrimaryKey;
            Communicator.InvokeOpenScreen(this, new Base.CustomEventArgs.OpenScreenEventArgs()
            {
                ScreenType = CustomEventArgs.OpenScreenEventArgs.ScreenTypes.Data,
                DataObjectType = DataObjectType,
                Data = data
            });
            // Returns Nothing, so opening a screen asks for neither a close nor a refresh.
            return PerformResult.Nothing;
        }
    }

    /// <summary>
    /// An immutable sort instruction: the field name, whether to prefix the table name, and the
    /// direction are all fixed at construction. By default the table name is used and the order is
    /// ascending.
    /// </summary>
    public class SortField
    {
        private string _fieldName;
        private bool _useTableName;
        private bool _descending;

        public SortField(string fieldName, bool useTableName = true, bool descending = false)
        {
            _fieldName = fieldName;
            _useTableName = useTableName;
            _descending = descending;
        }

        public string FieldName { get => _fieldName; }
        public bool UseTableName { get => _useTableName; }
        public bool Descending { get => _descending; }
    }
}
