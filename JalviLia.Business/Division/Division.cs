using System.Collections.Generic;
using JalviLia.Business.Base;
using JalviLia.Data;

namespace JalviLia.Business.Division
{
    /// <summary>
    /// Division (shown as "Area" in the program) that owns its districts.
    /// </summary>
    public class Division : DataObject
    {
        private long? _divisionID;
        private string _name;
        private List<District> _districts = new List<District>();

        public long? DivisionID { get { CheckGet(nameof(DivisionID)); return _divisionID; } set { CheckSet(nameof(DivisionID)); _divisionID = value; } }

        public string Name { get { CheckGet(nameof(Name)); return _name; } set { CheckSet(nameof(Name)); _name = value; } }

        [global::JalviLia.Base.Attributes.RelationshipList(nameof(District.DivisionID))]
        public IReadOnlyCollection<District> Districts { get { CheckGet(nameof(Districts)); return _districts; } }

        /// <summary>
        /// Deletes the division's districts with it (and so their assignment links), so none is
        /// left to a later division that is given the same key.
        /// </summary>
        protected override bool PostDelete(Transaction transaction)
        {
            foreach (var district in Districts)
            {
                district.Delete(transaction);
            }

            return true;
        }
    }
}
