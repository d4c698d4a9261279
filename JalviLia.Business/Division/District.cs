/*
 * Represents a district row that belongs to a division and owns a list of assignment-district
 * rows. Each property accessor calls CheckGet or CheckSet from DataObject with its own name before
 * it touches the backing field. Deleting a district also deletes every assignment-district in its
 * list, inside the transaction passed to the delete.
 */
using System.Collections.Generic;
using JalviLia.Business.Base;
using JalviLia.Business.Operation;
using JalviLia.Data;

namespace JalviLia.Business.Division
{
    public class District : DataObject
    {
        private long? _districtID;
        private long? _divisionID;
        private Division _division;
        private string _name;
        private string _number;
        /// <summary>
        /// Starts as an empty list, so AssignmentDistricts and PostDelete never see null. It is
        /// exposed only through the read-only AssignmentDistricts property, which its attribute
        /// ties to each AssignmentDistrict's DistrictID.
        /// </summary>
        private List<AssignmentDistrict> _assignmentDistricts = new List<AssignmentDistrict>();

        public long? DistrictID { get { CheckGet(nameof(DistrictID)); return _districtID; } set { CheckSet(nameof(DistrictID)); _districtID = value; } }

        [global::JalviLia.Base.Attributes.Relationship(typeof(Division),"9C2CB33C-2ACA-49E0-9D23-1D8982A2BB99")]
        public long? DivisionID { get { CheckGet(nameof(DivisionID)); return _divisionID; } set { CheckSet(nameof(DivisionID)); _divisionID = value; } }

        [global::JalviLia.Base.Attributes.RelationshipNavigation]
        public Division Division { get { CheckGet(nameof(Division)); return _division; } }

        public string Name { get { CheckGet(nameof(Name)); return _name; } set { CheckSet(nameof(Name)); _name = value; } }

        public string Number { get { CheckGet(nameof(Number)); return _number; } set { CheckSet(nameof(Number)); _number = value; } }

        [global::JalviLia.Base.Attributes.RelationshipList(nameof(AssignmentDistrict.DistrictID))]
        public IReadOnlyCollection<AssignmentDistrict> AssignmentDistricts { get { CheckGet(nameof(AssignmentDistricts)); return _assignmentDistricts; } }

        /// <summary>
        /// Cascades the district delete to each linked assignment-district and passes the same
        /// transaction, so all the deletes share it; returning true reports success.
        /// </summary>
        protected override bool PostDelete(Transaction transaction)
        {
            foreach (var assignDistrict in AssignmentDistricts)
            {
                assignDistrict.Delete(transaction);
            }

            return true;
        }


    }
}
