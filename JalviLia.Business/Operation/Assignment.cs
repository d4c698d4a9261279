/*
 * Models one assignment as a DataObject row: foreign keys for briefing, vehicle, division, type,
 * service and swap partner, each paired with a read-only navigation property, plus child lists of
 * member links, district links and checkbacks. Every accessor passes its own property name to
 * CheckGet or CheckSet before it touches the backing field. UpdateAssignmentMembers and
 * UpdateAssignmentDistricts bring the link rows into line with a list of IDs. PostSave keeps a
 * swap pairing two-sided by re-saving the partner assignments with a flag that makes their own
 * PostSave return at once. The Display properties build text from related rows named in each
 * Operation's RequiredFields.
 */
using JalviLia.Base.Attributes;
using JalviLia.Business.Base;
using JalviLia.Business.Base.SearchQuery;
using JalviLia.Data;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using JalviLia.Business.Member;
using JalviLia.Business.Division;

namespace JalviLia.Business.Operation
{
    /// <summary>
    /// A member or members assigned to a vehicle 
    /// for a start/end date combination
    /// </summary>
    public class Assignment : DataObject
    {
        public Assignment() { }

        /// <summary>
        /// Custom save flags
        /// </summary>
        public class SaveFlags
        {
            /// <summary>
            /// The Guid below is matched against the saveFlags list that PostSave receives.
            /// PostSave passes it itself on every partner save it makes, so those nested saves stop
            /// before they change swap links again.
            /// </summary>
            public SaveFlags() { }
            /// <summary>
            /// A flag used to mark that an Assignment does not have to be
            /// disassociatd from another Assignment upon save
            /// </summary>
            public static Guid SkipAssignmentDisassociation = new Guid("22596949-63FA-4197-9016-7F9F6B5033B0");
        }

        /// <summary>
        /// Primary key. UpdateAssignmentMembers, UpdateAssignmentDistricts and PostSave copy
        /// whatever value it holds into the rows they save, so they need it set before they are
        /// called.
        /// </summary>
        private Nullable<long> _assignmentID;
        public Nullable<long> AssignmentID
        {
            get
            {
                CheckGet("AssignmentID");
                return _assignmentID;
            }
            set
            {
                CheckSet("AssignmentID");
                _assignmentID = value;
            }
        }

        private Nullable<long> _briefingID = null;
        /// <summary>
        /// Briefing.Assignments lists the rows of this class through the same BriefingID column.
        /// </summary>
        [Relationship(typeof(Briefing), "561682C5-F635-4649-8848-4CEE4D1092B7")]
        public Nullable<long> BriefingID
        {
            get
            {
                CheckGet("BriefingID");
                return _briefingID;
            }
            set
            {
                CheckSet("BriefingID");
                _briefingID = value;
            }
        }

        private Briefing _briefing = null;
        /// <summary>
        /// Navigation properties in this class have getters only, and no code here assigns their
        /// backing fields. They must be loaded before the Display properties that read them are
        /// used.
        /// </summary>
        [RelationshipNavigation()]
        public Briefing Briefing
        {
            get
            {
                CheckGet("Briefing");
                return this._briefing;
            }
        }

        private Nullable<long> _vehicleID = null;
        [Relationship(typeof(JalviLia.Business.Member.Vehicle), "1F2626D9-9010-4943-B6E0-E5824483118F")]
        public Nullable<long> VehicleID
        {
            get
            {
                CheckGet("VehicleID");
                return _vehicleID;
            }
            set
            {
                CheckSet("VehicleID");
                _vehicleID = value;
            }
        }

        private JalviLia.Business.Member.Vehicle _vehicle = null;
        [RelationshipNavigation()]
        public JalviLia.Business.Member.Vehicle Vehicle
        {
            get
            {
                CheckGet("Vehicle");
                return this._vehicle;
            }
        }

        private Nullable<long> _divisionID = null;
        [Relationship(typeof(JalviLia.Business.Division.Division), "897E3380-8ADE-4150-A178-901FA08E90FB")]
        public Nullable<long> DivisionID
        {
            get
            {
                CheckGet("DivisionID");
                return _divisionID;
            }
            set
            {
                CheckSet("DivisionID");
                _divisionID = value;
            }
        }

        private JalviLia.Business.Division.Division _division = null;
        [RelationshipNavigation()]
        public JalviLia.Business.Division.Division Division
        {
            get
            {
                CheckGet("Division");
                return this._division;
            }
        }

        private Nullable<long> _assignmentTypeID = null;
        [Relationship(typeof(AssignmentType), "4B7C219A-6034-4B2B-9574-3EADEA2EA2DC")]
        public Nullable<long> AssignmentTypeID
        {
            get
            {
                CheckGet("AssignmentTypeID");
                return _assignmentTypeID;
            }
            set
            {
                CheckSet("AssignmentTypeID");
                _assignmentTypeID = value;
            }
        }

        private AssignmentType _assignmentType = null;
        [RelationshipNavigation()]
        public AssignmentType AssignmentType
        {
            get
            {
                CheckGet("AssignmentType");
                return this._assignmentType;
            }
        }

        private Nullable<long> _assignmentServiceID = null;
        [Relationship(typeof(AssignmentService), "125638C3-2DC1-4E45-BAB1-C20522A922DF")]
        public Nullable<long> AssignmentServiceID
        {
            get
            {
                CheckGet("AssignmentServiceID");
                return _assignmentServiceID;
            }
            set
            {
                CheckSet("AssignmentServiceID");
                _assignmentServiceID = value;
            }
        }

        private AssignmentService _assignmentService = null;
        [RelationshipNavigation()]
        public AssignmentService AssignmentService
        {
            get
            {
                CheckGet("AssignmentService");
                return this._assignmentService;
            }
        }

        /// <summary>
        /// PostSave sets this to true on a newly linked partner and to false on any partner it
        /// releases. SwapDisplay reads it to choose between "YES/…" and "NO".
        /// </summary>
        private Boolean _doSwap;
        public bool DoSwap
        {
            get
            {
                CheckGet("DoSwap");
                return _doSwap;
            }

            set
            {
                CheckSet("DoSwap");
                _doSwap = value;
            }
        }

        private Nullable<long> _swapAssignmentID = null;
        /// <summary>
        /// Points at another row of this same class. PostSave copies any change to the other side,
        /// so A naming B leaves B naming A.
        /// </summary>
        [Relationship(typeof(Assignment), "82E74600-6916-4126-B3F4-F9E55E0C3643")]
        public Nullable<long> SwapAssignmentID
        {
            get
            {
                CheckGet("SwapAssignmentID");
                return _swapAssignmentID;
            }
            set
            {
                CheckSet("SwapAssignmentID");
                _swapAssignmentID = value;
            }
        }

        private Assignment _swapAssignment = null;
        [RelationshipNavigation()]
        public Assignment SwapAssignment
        {
            get
            {
                CheckGet("SwapAssignment");
                return this._swapAssignment;
            }
        }

        private List<Assignment> _swapAssignments = new List<Assignment>();
        /// <summary>
        /// The reverse side of SwapAssignmentID: the assignments whose SwapAssignmentID holds this
        /// assignment's key.
        /// </summary>
        [RelationshipList("SwapAssignmentID")]
        public IReadOnlyCollection<Assignment> SwapAssignments
        {
            get
            {
                CheckGet("SwapAssignments");
                return _swapAssignments;
            }
        }

        private List<AssignmentMember> _assignmentMembers = new List<AssignmentMember>();
        /// <summary>
        /// Link rows to members. AssignmentDisplay and UpdateAssignmentMembers both read this
        /// loaded list.
        /// </summary>
        [RelationshipList("AssignmentID")]
        public IReadOnlyCollection<AssignmentMember> AssignmentMembers
        {
            get
            {
                CheckGet("AssignmentMembers");
                return this._assignmentMembers;
            }
        }

        private List<AssignmentDistrict> _assignmentDistricts = new List<AssignmentDistrict>();
        [RelationshipList("AssignmentID")]
        public IReadOnlyCollection<AssignmentDistrict> AssignmentDistricts
        {
            get
            {
                CheckGet("AssignmentDistricts");
                return this._assignmentDistricts;
            }
        }

        private List<Checkback> _checkbacks = new List<Checkback>();
        [RelationshipList("AssignmentID")]
        public IReadOnlyCollection<Checkback> Checkbacks
        {
            get
            {
                CheckGet("Checkbacks");
                return this._checkbacks;
            }
        }

        /// <summary>
        /// RequiredFields names the member path that the getter walks, so each
        /// AssignmentMember.Member must be loaded.
        /// </summary>
        [Operation(RequiredFields = new string[] { "AssignmentMembers.Member.MemberNumber" })]
        public string AssignmentDisplay
        {
            get
            {
                IEnumerable<AssignmentMember> members = this.AssignmentMembers;
                string str = "";
                // Joins the MemberNumber of each linked member with ", ". For example, members
                // numbered 12 and 40 give "12, 40". An empty list gives "".
                for (int i = 0; i < members.Count(); i++)
                {
                    if (i != 0)
                        str += ", ";

                    str += members.ElementAt(i).Member.MemberNumber;
                }
                return str;
            }
        }

        /// <summary>
        /// Deletes each district link under one transaction and commits once. If a Delete throws,
        /// Commit is not reached. The in-memory AssignmentDistricts list is not changed here.
        /// </summary>
        public void ClearAssignmentDistricts()
        {
            using (Transaction trans = new Transaction())
            {
                foreach (AssignmentDistrict assignmentDistrict in this.AssignmentDistricts)
                {
                    assignmentDistrict.Delete(trans);
                } 
                trans.Commit();
            }
        }

        /// <summary>
        /// Makes the member links match memberIDs. Current links {1, 2} with input {2, 3} save a
        /// new link for 3 and delete the link for 1. Except drops duplicates, so an ID given twice
        /// adds a single link.
        /// </summary>
        public void UpdateAssignmentMembers(List<long> memberIDs)
        {
            // MemberID.Value throws if a loaded link has a null MemberID. These LINQ queries are
            // lazy, so the loaded list is read again each time add or remove is enumerated.
            IEnumerable<long> alreadyThere = this.AssignmentMembers.Select(am => am.MemberID.Value);
            IEnumerable<long> add = memberIDs.Except(alreadyThere);
            IEnumerable<long> remove = alreadyThere.Except(memberIDs);

            foreach (long shouldAdd in add)
            {
                AssignmentMember member = new AssignmentMember();
                member.AssignmentID = this.AssignmentID;
                member.MemberID = shouldAdd;
                // Each new link is saved on its own, with null for the transaction and the flags.
                // The loaded AssignmentMembers list is not updated by this code.
                member.PerformSave(new Dictionary<string, string>(), null, null, null);
            }

            // Removal reloads the matching link rows from storage rather than using the loaded
            // ones: AssignmentID equal to this key, And MemberID in the remove list. The IDs are
            // boxed into a List<object> for the List query.
            if (remove.Any())

            {
                SearchGroup search = new SearchGroup() { SearchGroupType = SearchGroup.SearchGroupTypes.And };
                search.Queries = new List<ISearchQuery>()
                 {
                     new Query(){ FieldName = "AssignmentID", QueryType = Query.QueryTypes.Equal, Value = this.AssignmentID },
                     new Query(){ FieldName = "MemberID", QueryType = Query.QueryTypes.List, Value = remove.Cast<object>().ToList() }
                 };
                IReadOnlyCollection<AssignmentMember> removes = GetManyByQuery<AssignmentMember>(search, null, null, null);

                foreach (AssignmentMember assignmentMember in removes)
                {
                    // Each delete runs with a null transaction, so a failure partway leaves the
                    // earlier deletes and the adds above already done.
                    assignmentMember.Delete(null);
                }
            }
        }

        /// <summary>
        /// Follows the same pattern as UpdateAssignmentMembers, with DistrictID in place of
        /// MemberID. Current districts {5} with input {5, 8} add one link for 8 and remove none.
        /// </summary>
        public void UpdateAssignmentDistricts(List<long> districtIDs)
        {
            IEnumerable<long> alreadyThere = this.AssignmentDistricts.Select(ad => ad.DistrictID.Value);
            IEnumerable<long> add = districtIDs.Except(alreadyThere);
            IEnumerable<long> remove = alreadyThere.Except(districtIDs);

            foreach (long shouldAdd in add)
            {
                AssignmentDistrict district = new AssignmentDistrict();
                district.AssignmentID = this.AssignmentID;
                district.DistrictID = shouldAdd;
                district.PerformSave(new Dictionary<string, string>(), null, null, null);
            }

            if (remove.Any())
            {
                SearchGroup search = new SearchGroup() { SearchGroupType = SearchGroup.SearchGroupTypes.And };
                search.Queries = new List<ISearchQuery>()
                 {
                     new Query(){ FieldName = "AssignmentID", QueryType = Query.QueryTypes.Equal, Value = this.AssignmentID },
                     new Query(){ FieldName = "DistrictID", QueryType = Query.QueryTypes.List, Value = remove.Cast<object>().ToList() }
                 };
                IReadOnlyCollection<AssignmentDistrict> removes = GetManyByQuery<AssignmentDistrict>(search, null, null, null);

                foreach (AssignmentDistrict assignmentDistrict in removes)
                {
                    assignmentDistrict.Delete(null);
                }
            }
        }

        /// <summary>
        /// Runs after a save and returns true on every path. It acts only when SwapAssignmentID is
        /// dirty. First it clears the assignment named by GetDirtyValue, which this code treats as
        /// the former partner. Then, if a partner is set, it releases that partner's own partner
        /// and points the partner back here with DoSwap true. Example: A was paired with B, and C
        /// with D; saving A with C releases B and D, then sets C to DoSwap true with
        /// SwapAssignmentID = A.
        /// </summary>
        public override bool PostSave(bool isInsert, Transaction transaction, List<Guid> saveFlags)
        {
            // Nested saves made below carry this flag, so the partner's PostSave returns here
            // instead of starting the same chain again.
            if (saveFlags.Contains(SaveFlags.SkipAssignmentDisassociation))
                return true;

            if (this.IsFieldDirty("SwapAssignmentID"))
            {
                // remove an existing swap if it exists
                if (this.GetDirtyValue<Nullable<long>>("SwapAssignmentID") != null)
                {
                    // The former partner is loaded inside the same transaction. Setting both
                    // fields to false and null leaves it unlinked.
                    JalviLia.Business.Operation.Assignment otherAssignment =
                        JalviLia.Business.Base.DataObject.GetByPrimaryKey<Assignment>(this.GetDirtyValue<Nullable<long>>("SwapAssignmentID").Value, transaction, null);

                    otherAssignment.DoSwap = false;
                    otherAssignment.SwapAssignmentID = null;
                    otherAssignment.PerformSave(new Dictionary<string, string>(), transaction, null,
                        new List<Guid>() { SaveFlags.SkipAssignmentDisassociation });
                }

                if (this.SwapAssignmentID != null)
                {
                    // disassociate the other assignment if needed
                    if (this.SwapAssignment.SwapAssignmentID != null)
                    {
                        // The new partner's current partner is released so that it no longer
                        // points at the new partner. This needs SwapAssignment and its own
                        // SwapAssignment navigation loaded.
                        this.SwapAssignment.SwapAssignment.DoSwap = false;
                        this.SwapAssignment.SwapAssignment.SwapAssignmentID = null;

                        this.SwapAssignment.SwapAssignment.PerformSave(new Dictionary<string, string>(), transaction, null,
                            new List<Guid>() { SaveFlags.SkipAssignmentDisassociation });
                    }

                    // DoSwap becomes true only on the partner. This assignment's own DoSwap stays
                    // as the caller set it.
                    this.SwapAssignment.DoSwap = true;
                    this.SwapAssignment.SwapAssignmentID = this.AssignmentID;
                    this.SwapAssignment.PerformSave(new Dictionary<string, string>(), transaction, null,
                        new List<Guid>() { SaveFlags.SkipAssignmentDisassociation });
                }

            }

            return true;
        }

        /// <summary>
        /// RequiredFields lists District.Number because the getter reads it through each link's
        /// District navigation.
        /// </summary>
        [Operation(RequiredFields = new string[] { "AssignmentDistricts.District.Number" })]
        public string DistrictsDisplay
        {
            get
            {
                // The separator is added whenever the builder already holds text. For example,
                // district numbers 3 and 7 give "3, 7", and no districts give "".
                StringBuilder str = new StringBuilder();

                foreach (AssignmentDistrict district in this.AssignmentDistricts)
                {
                    if (str.Length != 0)
                        str.Append(", ");

                    str.Append(district.District.Number);
                }

                return str.ToString();
            }
        }

        /// <summary>
        /// Needs both navigations loaded. A type described as "Patrol" with service number "1MP"
        /// gives "Patrol/1MP".
        /// </summary>
        [Operation(RequiredFields = new string[] { "AssignmentType.Description", "AssignmentService.ServiceNumber" })]
        public string TypeServiceDisplay
        {
            get
            {
                return $"{this.AssignmentType.Description}/{this.AssignmentService.ServiceNumber}";
            }
        }

        [Operation(RequiredFields = new string[] { "DoSwap", "SwapAssignment.AssignmentDisplay" })]
        public string SwapDisplay
        {
            get
            {
                // When DoSwap is true the result is "YES/" followed by the partner's
                // AssignmentDisplay, for example "YES/12, 40". Otherwise it is "NO", and
                // SwapAssignment is not read.
                if (this.DoSwap)
                    return $"YES/{this.SwapAssignment.AssignmentDisplay}";

                return "NO";
            }
        }

        [Operation(RequiredFields = new string[] { "Division.Name" })]
        public string DivisionDisplay
        {
            get
            {
                // Returns the loaded Division's Name as is. The Division navigation must be loaded
                // first.
                return this.Division.Name;
            }
        }

        [Operation(RequiredFields = new string[] { "Vehicle.VehicleNumber" })]
        public string VehicleDisplay
        {
            get
            {
                // Returns the loaded Vehicle's VehicleNumber as is. The Vehicle navigation must be
                // loaded first.
                return Vehicle.VehicleNumber;
            }
        }
    }
}
