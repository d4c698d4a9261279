/*
 * Holds one ATP report as a DataObject: when and where it was made (ReportTime, Latitude,
 * Longitude), its ReportType, the ID of the user who reported it and an optional
 * discouraged-activity description. Each property accessor first calls the base CheckGet or
 * CheckSet with the property's name, and only then reads or writes the backing field. A
 * Relationship attribute ties UserIDReportedBy to User.UserID, and UserReportedBy is the matching
 * navigation to the User object. ReportValidationSet keeps the rules these values must meet.
 */
using JalviLia.Business.Base;
using JalviLia.Business.Security;
using JalviLia.Data.Query;
using JalviLia.Base.Attributes;
using System;

namespace JalviLia.Business.ATP
{
    public class Report : DataObject
    {
        /// <summary>
        /// The value-type fields are nullable, so a value that was never set reads as null rather
        /// than as zero or a default date.
        /// </summary>
        private long? _reportID;
        private DateTime? _reportTime;
        private String _reportType;
        private double? _latitude;
        private double? _longitude;
        private long? _userIDReportedBy;
        private String _discouragedActivityDescription;
        private User _userReportedBy;

        public long? ReportID
        {
            get
            {
                CheckGet(nameof(ReportID));
                return _reportID;
            }
            set
            {
                CheckSet(nameof(ReportID));
                _reportID = value;
            }
        }

        public DateTime? ReportTime
        {
            get
            {
                CheckGet(nameof(ReportTime));
                return _reportTime;
            }
            set
            {
                CheckSet(nameof(ReportTime));
                _reportTime = value;
            }
        }

        public String ReportType
        {
            get
            {
                CheckGet(nameof(ReportType));
                return _reportType;
            }
            set
            {
                CheckSet(nameof(ReportType));
                _reportType = value;
            }
        }

        public double? Latitude
        {
            get
            {
                CheckGet(nameof(Latitude));
                return _latitude;
            }
            set
            {
                CheckSet(nameof(Latitude));
                _latitude = value;
            }
        }

        public double? Longitude
        {
            get
            {
                CheckGet(nameof(Longitude));
                return _longitude;
            }
            set
            {
                CheckSet(nameof(Longitude));
                _longitude = value;
            }
        }

        /// <summary>
        /// The attribute names UserIDReportedBy as the foreign key to User.UserID. The
        /// UserReportedBy navigation below pairs with this link.
        /// </summary>
        [Relationship(typeof(User), nameof(User.UserID), ForeignKeyName ="UserIDReportedBy")]
        public long? UserIDReportedBy
        {
            get
            {
                CheckGet(nameof(UserIDReportedBy));
                return _userIDReportedBy;
            }
            set
            {
                CheckSet(nameof(UserIDReportedBy));
                _userIDReportedBy = value;
            }
        }

        public String DiscouragedActivityDescription
        {
            get
            {
                CheckGet(nameof(DiscouragedActivityDescription));
                return _discouragedActivityDescription;
            }
            set
            {
                CheckSet(nameof(DiscouragedActivityDescription));
                _discouragedActivityDescription = value;
            }
        }

        /// <summary>
        /// This navigation is read-only: it has no setter, and this class never assigns
        /// _userReportedBy itself.
        /// </summary>
        [RelationshipNavigation()]
        public User UserReportedBy
        {
            get
            {
                CheckGet(nameof(UserReportedBy));
                return _userReportedBy;
            }
        }
    }
}
