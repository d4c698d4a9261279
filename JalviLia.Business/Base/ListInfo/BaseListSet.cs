/*
 * Describes a list screen: subclasses name the schema, object and list, and build its display
 * fields, menus and filters from a read-only dictionary of data the caller passes in.
 */
using System;
using System.Collections.Generic;
using JalviLia.Data;
using JalviLia.Data.Condition;
using JalviLia.Data.Parts;
using JalviLia.Data.Query;

namespace JalviLia.Business.Base.ListInfo
{
    public abstract class BaseListSet
    {
        public abstract string Schema { get; }

        public abstract string Object { get; }

        public abstract string Name { get; }

        public abstract IEnumerable<DisplayField> DisplayFields(IReadOnlyDictionary<string, object> data);

        public abstract IEnumerable<ListMenu> ListMenus(IReadOnlyDictionary<string, object> data);

        public abstract IEnumerable<ListFilter> ListFilters(IReadOnlyDictionary<string, object> data);

        /// <summary>
        /// By default there are no sort fields; subclasses override this to set an order.
        /// </summary>
        public virtual IEnumerable<SortField> GetSortFields()
        {
            return new List<SortField>();
        }

    }
}
