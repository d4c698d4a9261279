using System;
using System.Collections.Generic;
using System.Windows.Forms;
using JalviLia.Business.Base.ListInfo;
using JalviLia.Business.Base.SearchQuery;
using JalviLia.Business.Customization.Cache;

namespace JalviLia.JalviLia.ControlSets
{
    /// <summary>
    /// Names a filter and builds its query. A bare dialog until its job is written.
    /// </summary>
    public class ListFilter : Form
    {
        public string Schema { get; set; }
        public string Object { get; set; }
        public string FilterName { get; set; }
        public ISearchQuery Query { get; set; }
    }

    /// <summary>
    /// Edits a saved view. A bare dialog until its job is written.
    /// </summary>
    public class ListEditView : Form
    {
        public ListEditView(ViewCache.CachedView view)
        {
        }
    }

    /// <summary>
    /// Creates a view. A bare dialog until its job is written.
    /// </summary>
    public class ListNewView : Form
    {
        public ListNewView(Type dataObjectType, BaseListSet defaultListSet, IReadOnlyDictionary<string, object> data, string schema, string obj, string listName)
        {
        }
    }
}
