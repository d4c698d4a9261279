/*
 * Describes a list of DeniedField records in the Security schema that belong to one group. It
 * shows Schema, Object and Field columns, adds a base filter that pins GroupID to the caller's
 * "groupid" value, and offers only a Delete action. The three overridden properties name the list,
 * the object and the schema, while the three methods each take the same data dictionary and lazily
 * yield their parts.
 */
using System.Collections.Generic;
using JalviLia.Business.Base.ListInfo;
using static JalviLia.Business.Base.ListInfo.ListMenu;
using JalviLia.Business.Base.SearchQuery;

namespace JalviLia.Business.Security.ListSet
{
    /// <summary>
    /// Display DeniedFields of a Group.
    /// </summary>
    public class DeniedFieldGroupDeniedFieldsListSet : BaseListSet
    {
        public override string Name
        {
            get
            {
                return "GroupDeniedFields";
            }
        }

        public override string Object
        {
            get
            {
                return "DeniedField";
            }
        }

        public override string Schema
        {
            get
            {
                return "Security";
            }
        }

        public override IEnumerable<DisplayField> DisplayFields(IReadOnlyDictionary<string, object> data)
        {
            yield return new DisplayField()
            {
                FieldName = "Schema"
            };
            yield return new DisplayField()
            {
                FieldName = "Object"
            };
            yield return new DisplayField()
            {
                FieldName = "Field"
            };
        }

        /// <summary>
        /// Because this is an iterator, a missing "groupid" key throws KeyNotFoundException only
        /// when the filters are enumerated, not when the method is called.
        /// </summary>
        public override IEnumerable<ListFilter> ListFilters(IReadOnlyDictionary<string, object> data)
        {
            yield return new ListFilter()
            {
                IsBase = true,
                Filter = new Query()
                {
                    FieldName = "GroupID",
                    QueryType = Query.QueryTypes.Equal,
                    Value = data["groupid"]
                }
            };
            yield return new DefaultListFilter();
        }

        /// <summary>
        /// No Open entry is yielded, so rows in this list can be deleted but not opened from it.
        /// </summary>
        public override IEnumerable<ListMenu> ListMenus(IReadOnlyDictionary<string, object> data)
        {
            yield return new ListMenu()
            {
                MenuType = MenuTypes.Delete
            };
        }
    }
}
