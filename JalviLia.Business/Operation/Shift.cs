using JalviLia.Base.Attributes;
using JalviLia.Business.Base;
using System;
using System.Collections.Generic;
using JalviLia.Data;

namespace JalviLia.Business.Operation
{
    /// <summary>
    /// A shift with its start and end, linked one to one with a Briefing
    /// </summary>
    public class Shift : DataObject
    {
        public Shift() { }

        /// <summary>
        /// Guid flags passed in saveFlags. Their values have to stay distinct from other save
        /// flags.
        /// </summary>
        public static class SaveFlags
        {
            public static Guid SkipBriefingDissociation = new Guid("CC1059FB-187C-4BD9-84D2-FB634076E715");
        }

        #region Fields
        private Nullable<long> _shiftID = null;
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

        /// <summary>
        /// The briefing for this shift. Briefing.ShiftID points back here; Briefing.PostSave and
        /// PostSave below keep the two in step.
        /// </summary>
        private Nullable<long> _briefingID = null;
        [Relationship(typeof(Briefing), "4E4281B2-6A37-4921-AF4B-7BBB990A6E06")]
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
        [RelationshipNavigation()]
        public Briefing Briefing
        {
            get
            {
                CheckGet("Briefing");
                return this._briefing;
            }
        }

        private Nullable<DateTime> _startTime = null;
        public Nullable<DateTime> StartTime
        {
            get
            {
                CheckGet("StartTime");
                return _startTime;
            }
            set
            {
                CheckSet("StartTime");
                _startTime = value;
            }
        }

        private Nullable<DateTime> _endTime = null;
        public Nullable<DateTime> EndTime
        {
            get
            {
                CheckGet("EndTime");
                return _endTime;
            }
            set
            {
                CheckSet("EndTime");
                _endTime = value;
            }
        }

        /// <summary>
        /// Keeps Shift.BriefingID and Briefing.ShiftID pointing at each other, the mirror of
        /// Briefing.PostSave. When the briefing link changes, the briefing from the dirty
        /// BriefingID value is cleared and the current briefing is pointed back at this shift.
        /// </summary>
        public override bool PostSave(bool isInsert, Transaction transaction, List<Guid> saveFlags)
        {
            // Briefing saves made below carry Briefing's own skip flag. This flag lets a
            // Briefing-side save of a shift stop here instead of recursing.
            if (saveFlags.Contains(SaveFlags.SkipBriefingDissociation))
                return true;

            if (IsFieldDirty("BriefingID"))
            {
                if (this.GetDirtyValue<Nullable<long>>("BriefingID") != null)
                {
                    Briefing dirtyBriefing = GetByPrimaryKey<Briefing>(this.GetDirtyValue<Nullable<long>>("BriefingID").Value, null, null);

                    dirtyBriefing.ShiftID = null;
                    dirtyBriefing.PerformSave(new Dictionary<string, string>(), transaction, null,
                        new List<Guid>() { Briefing.SaveFlags.SkipShiftDissociation });
                }

                // This runs after the clearing step. If the dirty and current briefing are the
                // same row, it ends up linked.
                if (this.BriefingID != null)
                {
                    // Needs ShiftID to be set, which holds after the row is saved.
                    this.Briefing.ShiftID = this.ShiftID;
                    this.Briefing.PerformSave(new Dictionary<string, string>(), transaction, null,
                        new List<Guid>() { Briefing.SaveFlags.SkipShiftDissociation });
                }
            }

            return true;
        }

        #endregion
    }
}
