/*
 * Describes the vehicle list in the Member schema: it shows VehicleNumber and Description at fixed
 * widths, offers open and delete, sorts by VehicleNumber and uses only the default filter.
 */
using System.Collections.Generic;
using JalviLia.Business.Base.ListInfo;

namespace JalviLia.Business.Member.ListSet
{
    /// <summary>
    /// List of all vehicles by number, with open and delete.
    /// </summary>
    public class VehicleListSet : BaseListSet
    {
        public override string Object
        {
            get
            {
                return "Vehicle";
            }
        }

        /// <summary>
        /// The schema is Member, not a schema of its own, which matches Vehicle's namespace and
        /// VehicleValidationSet.
        /// </summary>
        public override string Schema
        {
            get
            {
                return "Member";
            }
        }

        public override string Name
        {
            get
            {
                return "List";
            }
        }

        public override IEnumerable<DisplayField> DisplayFields(IReadOnlyDictionary<string, object> data)
        {
            // The number column gets a spaced heading and a width of 100, and the description is
            // 250 wide.
            yield return new DisplayField()
            {
                FieldName = "VehicleNumber",
                DisplayOverride = "Vehicle Number",
                WidthOverride = 100
            };
            yield return new DisplayField()
            {
                FieldName = "Description",
                WidthOverride = 250
            };
        }
        public override IEnumerable<ListMenu> ListMenus(IReadOnlyDictionary<string, object> data)
        {
            yield return new ListMenu()
            {
                MenuType = ListMenu.MenuTypes.Open
            };
            yield return new ListMenu()
            {
                MenuType = ListMenu.MenuTypes.Delete
            };
        }

        public override IEnumerable<SortField> GetSortFields()
        {
            // VehicleNumber is the only sort key.
            yield return new SortField("VehicleNumber");
        }

        public override IEnumerable<ListFilter> ListFilters(IReadOnlyDictionary<string, object> data)
        {
            yield return new DefaultListFilter();
        }
    }
}
