/*
 * Holds a briefing's text fields and its link to a Shift, with each accessor calling CheckGet or
 * CheckSet with its property name. Assignments point at a briefing through BriefingID. PostSave
 * keeps the Shift side in step: when ShiftID changes, it clears BriefingID on the shift named by
 * GetDirtyValue, then sets it on the current shift. Each of those shift saves carries
 * Shift.SaveFlags.SkipBriefingDissociation.
 */
using JalviLia.Base.Attributes;
using JalviLia.Business.Base;
using System;
using System.Collections.Generic;
using System.Linq;
using JalviLia.Business.Member;
using JalviLia.Data;

namespace JalviLia.Business.Operation
{
    /// <summary>
    /// Information given to officers about a shift
    /// </summary>
    public class Briefing : DataObject
    {
        public Briefing() { }

        /// <summary>
        /// PostSave returns at once when its saveFlags list holds this Guid.
        /// </summary>
        public static class SaveFlags
        {
            public static Guid SkipShiftDissociation = new Guid("D13A2715-6980-43AE-8764-D7820FA3B979");
        }

        #region Fields
        private Nullable<long> _briefingID = null;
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

        private Nullable<long> _shiftID = null;
        /// <summary>
        /// Mirrored onto Shift.BriefingID by PostSave whenever this field is dirty at save time.
        /// </summary>
        [Relationship(typeof(Shift), "819632EA-0B7E-4D00-95BC-112487B1C92B")]
        public Nullable<long> ShiftID
        {
            get
            {
                CheckGet("ShiftID");
                return _shiftID;
            }
            set
            {
                CheckSet("ShiftID");
                _shiftID = value;
            }
        }

        private Shift _shift = null;
        [RelationshipNavigation()]
        public Shift Shift
        {
            get
            {
                CheckGet("Shift");
                return this._shift;
            }
        }

        private string _missing;
        public string Missing
        {
            get
            {
                CheckGet("Missing");
                return _missing;
            }
            set
            {
                CheckSet("Missing");
                _missing = value;
            }
        }

        private string _procedure = null;
        public string Procedure
        {
            get
            {
                CheckGet("Procedure");
                return _procedure;
            }
            set
            {
                CheckSet("Procedure");
                _procedure = value;
            }
        }

        private string _notes = null;
        public string Notes
        {
            get
            {
                CheckGet("Notes");
                return _notes;
            }
            set
            {
                CheckSet("Notes");
                _notes = value;
            }
        }

        /// <summary>
        /// Runs after a save and returns true on every path. A dirty ShiftID first clears
        /// BriefingID on the shift named by GetDirtyValue. If a shift is still set, PostSave then
        /// writes this briefing's key onto it. Example: changing ShiftID from 4 to 9 clears shift 4
        /// and then points shift 9 here.
        /// </summary>
        public override bool PostSave(bool isInsert, Transaction transaction, List<Guid> saveFlags)
        {
            // A save carrying this flag skips the shift bookkeeping below.
            if (saveFlags.Contains(SaveFlags.SkipShiftDissociation))
                return true;

            if (IsFieldDirty("ShiftID"))
            { 
                if(this.GetDirtyValue<Nullable<long>>("ShiftID") != null)
                {
                    // The shift is looked up by key before its link is cleared. Its save runs in
                    // the passed transaction.
                    Shift dirtyShift = GetByPrimaryKey<Shift>(this.GetDirtyValue<Nullable<long>>("ShiftID").Value, null, null);

                    dirtyShift.BriefingID = null;
                    dirtyShift.PerformSave(new Dictionary<string, string>(), transaction, null, 
                        new List<Guid>() { Shift.SaveFlags.SkipBriefingDissociation });
                }

                // Needs the Shift navigation loaded, and writes BriefingID, which must already be
                // set for the shift to point back here.
                if (this.ShiftID != null)
                {
                    this.Shift.BriefingID = this.BriefingID;
                    this.Shift.PerformSave(new Dictionary<string, string>(), transaction, null,
                        new List<Guid>() { Shift.SaveFlags.SkipBriefingDissociation });
                }
            }

            return true;
        }

        private List<Assignment> _assignments = new List<Assignment>();
        /// <summary>
        /// The reverse side of Assignment.BriefingID: the assignments tied to this briefing.
        /// </summary>
        [RelationshipList("BriefingID")]
        public IReadOnlyCollection<Assignment> Assignments
        {
            get
            {
                CheckGet("Assignments");
                return this._assignments;
            }
        }

        #endregion
    }
}
