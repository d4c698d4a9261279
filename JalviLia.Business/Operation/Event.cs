/*
 * Holds one event of an operation: an optional incident report link, when the event happened and
 * when it cleared, each stored as a date plus a time of day. Every property calls CheckGet or
 * CheckSet with its own name before touching its backing field. The Operation and IncidentReport
 * navigation properties only return their fields, which nothing in this class assigns.
 * IncidentReportDisplayString therefore loads the report itself by key, Time adds EventTime to
 * EventDate, and IsClear checks that both clear parts are present.
 */
using JalviLia.Base.Attributes;
using JalviLia.Business.Base;
using System;
using JalviLia.Business.Member;
using JalviLia.Business.IR;

namespace JalviLia.Business.Operation
{
    public class Event : DataObject
    {
        public Event() { }

        #region Fields
        /// <summary>
        /// Nullable key, left null until something assigns it.
        /// </summary>
        private Nullable<long> _eventID = null;
        public Nullable<long> EventID
        {
            get
            {
                CheckGet("EventID");
                return _eventID;
            }
            set
            {
                CheckSet("EventID");
                _eventID = value;
            }
        }

        /// <summary>
        /// Not nullable, so every event belongs to an operation. An unset value stays at 0.
        /// </summary>
        private long _operationID = default(long);
        [Relationship(typeof(Operation), "05B56417-F04B-4B07-A6D2-F25471D570BE")]
        public long OperationID
        {
            get
            {
                CheckGet("OperationID");
                return _operationID;
            }
            set
            {
                CheckSet("OperationID");
                _operationID = value;
            }
        }

        /// <summary>
        /// Read through the Operation property only; no code here sets it, so it stays null unless
        /// filled from outside this class.
        /// </summary>
        private Operation _operation = null;
        [RelationshipNavigation()]
        public Operation Operation
        {
            get
            {
                CheckGet("Operation");
                return this._operation;
            }
        }

        /// <summary>
        /// Null when the event has no incident report. IncidentReportDisplayString shows "N/A" for
        /// that.
        /// </summary>
        private Nullable<long> _incidentReportID = null;
        [Relationship(typeof(JalviLia.Business.IR.IncidentReport), "9FB65005-75D9-4D48-A529-2CD4A074F335")]
        public Nullable<long> IncidentReportID
        {
            get
            {
                CheckGet("IncidentReportID");
                return _incidentReportID;
            }
            set
            {
                CheckSet("IncidentReportID");
                _incidentReportID = value;
            }
        }

        private JalviLia.Business.IR.IncidentReport _incidentReport = null;
        [RelationshipNavigation()]
        public JalviLia.Business.IR.IncidentReport IncidentReport
        {
            get
            {
                CheckGet("IncidentReport");
                return this._incidentReport;
            }
        }

        /// <summary>
        /// Kept apart from EventTime; the two are only combined when Time is read.
        /// </summary>
        private DateTime _eventDate;
        public DateTime EventDate
        {
            get
            {
                CheckGet("EventDate");
                return _eventDate;
            }
            set
            {
                CheckSet("EventDate");
                _eventDate = value;
            }
        }

        /// <summary>
        /// A TimeSpan, so it can be negative: an EventTime of -01:00 makes Time 23:00 on the day
        /// before EventDate.
        /// </summary>
        private TimeSpan _eventTime;
        public TimeSpan EventTime
        {
            get
            {
                CheckGet("EventTime");
                return _eventTime;
            }
            set
            {
                CheckSet("EventTime");
                _eventTime = value;
            }
        }

        /// <summary>
        /// Either clear part can be set without the other; unlike the event date and time, the two
        /// are never added together here.
        /// </summary>
        private Nullable<DateTime> _clearDate = null;
        public Nullable<DateTime> ClearDate
        {
            get
            {
                CheckGet("ClearDate");
                return _clearDate;
            }
            set
            {
                CheckSet("ClearDate");
                _clearDate = value;
            }
        }

        private Nullable<TimeSpan> _clearTime = null;
        public Nullable<TimeSpan> ClearTime
        {
            get
            {
                CheckGet("ClearTime");
                return _clearTime;
            }
            set
            {
                CheckSet("ClearTime");
                _clearTime = value;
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
        /// Loads the report by key on every read, outside any transaction. The result has the form
        /// ReportNo-ReportYear-ReportTypeNumber.
        /// </summary>
        [Operation(RequiredFields = new string[] { "IncidentReportID" })]
        public string IncidentReportDisplayString
        {
            get
            {
                // This check comes first so that IncidentReportID.Value below is never read on
                // null and no lookup runs.
                if (this.IncidentReportID == null)
                    return "N/A";

                // Only IncidentReportID is listed as required, because the report is fetched here
                // by key rather than read through the IncidentReport navigation property.
                JalviLia.Business.IR.IncidentReport ir =
                    GetByPrimaryKey<JalviLia.Business.IR.IncidentReport>(this.IncidentReportID.Value, null, null);

                return $"{ir.ReportNo}-{ir.ReportYear}-{ir.ReportTypeNumber}";
            }
        }

        /// <summary>
        /// Date plus time of day. A date at midnight plus 14:30 gives that day at 14:30. A time of
        /// 24 hours or more rolls into following days.
        /// </summary>
        [Operation(RequiredFields = new string[] { "EventDate", "EventTime" })]
        public DateTime? Time
        {
            get
            {
                // DateTime plus TimeSpan yields a DateTime that converts implicitly to DateTime?,
                // so Time is never null even though its type allows it.
                return this.EventDate + this.EventTime;
            }
        }

        /// <summary>
        /// An event counts as cleared only when both the clear date and the clear time are set.
        /// </summary>
        [Operation(RequiredFields = new string[] { "ClearDate", "ClearTime" })]
        public bool IsClear
        {
            get
            {
                return this.ClearDate != null && this.ClearTime != null;
            }
        }
        #endregion
    }
}
