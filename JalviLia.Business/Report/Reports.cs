using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using JalviLia.Base;
using JalviLia.Business.Base;
using JalviLia.Business.Base.CustomEventArgs;
using JalviLia.Business.Base.SearchQuery;
using JalviLia.Business.Operation;
using JalviLia.Business.Security;
using IncidentReportEntity = JalviLia.Business.IR.IncidentReport;
using MemberEntity = JalviLia.Business.Member.Member;
using OperationEntity = JalviLia.Business.Operation.Operation;

namespace JalviLia.Business.Report
{
    /// <summary>
    /// The documents of the Report menu, built from the program's own data. A range runs from the
    /// start day to the end of the end day. userID, where taken, keeps only that user's
    /// operations ("My ..."); null takes everyone's.
    /// </summary>
    public static class Reports
    {
        /// <summary>
        /// A missing start or end, or an end before the start, is refused with a message to the
        /// user.
        /// </summary>
        public static bool CheckRange(DateTime? start, DateTime? end)
        {
            string message = null;
            if (start == null || end == null)
            {
                message = "Choose both a start and an end date.";
            }
            else if (end.Value.Date < start.Value.Date)
            {
                message = "The end date is before the start date.";
            }

            if (message != null)
            {
                Communicator.InvokeMessageBoxDialog(null, new MessageBoxEventArgs { Title = "Report Range", Message = message, MessageBoxDisplayType = MessageBoxEventArgs.MessageBoxDisplayTypes.Warning });
            }
            return message == null;
        }

        /// <summary>
        /// One report: its number, type, family and who completed it, every stored field, and the
        /// operation events that refer to it.
        /// </summary>
        public static ReportDocument IncidentReport(long incidentReportID)
        {
            IncidentReportEntity report = DataObject.GetByPrimaryKey<IncidentReportEntity>(incidentReportID);
            var fields = new List<object[]>
            {
                new object[] { "Report", report.ReportDisplay },
                new object[] { "Type", report.ReportTypeDescription },
                new object[] { "Family", report.ReportTypeFamily },
                new object[] { "Completed By", report.CompletedByMemberName },
            };
            // The stored fields in declaration order; keys and the parts of the number shown above
            // are left out.
            string[] shown = { "ReportNo", "ReportYear", "ReportType" };
            foreach (PropertyInfo property in typeof(IncidentReportEntity).GetProperties())
            {
                if (report._originalValues.ContainsKey(property.Name) && !property.Name.EndsWith("ID") && !shown.Contains(property.Name))
                {
                    fields.Add(new object[] { property.Name.CamelCaseToDisplay(), property.GetValue(report) });
                }
            }

            return new ReportDocument("Incident Report " + report.ReportDisplay)
                .Table(new[] { "Field", "Value" }, fields)
                .Heading("Events")
                .Table(new[] { "Operation", "Event Time", "Cleared", "Notes" },
                    report.Events.OrderBy(e => e.Time).Select(e => new object[] { e.Operation.OperationType, e.Time, e.IsClear ? (object)(e.ClearDate.Value + e.ClearTime.Value) : "", e.Notes }));
        }

        /// <summary>
        /// The completed reports dated in the range: counts by type and by family, then one row
        /// per report.
        /// </summary>
        public static ReportDocument IncidentReportSummary(DateTime start, DateTime end)
        {
            IncidentReportEntity[] reports = DataObject.GetManyByQuery<IncidentReportEntity>(
                All(InRange("Date", start, end), new Query { FieldName = "Status", QueryType = Query.QueryTypes.Equal, Value = IncidentReportEntity.Statuses.Complete }),
                new List<SearchOrder> { new SearchOrder { FieldName = "Date" } });

            return new ReportDocument("Incident Report Summary " + Range(start, end))
                .Heading("By Type")
                .Table(new[] { "Type", "Reports" }, ReportDocument.Counts(reports.Select(r => r.ReportTypeDescription)))
                .Heading("By Family")
                .Table(new[] { "Family", "Reports" }, ReportDocument.Counts(reports.Select(r => r.ReportTypeFamily)))
                .Heading($"Reports ({reports.Length})")
                .Table(new[] { "Report", "Date", "Type", "Family", "Area", "Completed By" },
                    reports.Select(r => new object[] { r.ReportDisplay, r.Date, r.ReportTypeDescription, r.ReportTypeFamily, r.Area, r.CompletedByMemberName }));
        }

        /// <summary>
        /// Each operation started in the range, with its events.
        /// </summary>
        public static ReportDocument DetailedOperations(DateTime start, DateTime end, long? userID)
        {
            OperationEntity[] operations = Operations(start, end, userID);
            var document = new ReportDocument("Detailed Operation Report " + Range(start, end))
                .Table(new[] { "Operations", "Events" }, new[] { new object[] { operations.Length, operations.Sum(o => o.Events.Count) } });
            foreach (OperationEntity operation in operations)
            {
                document.Heading($"{operation.OperationType.ToDisplay()} {ReportDocument.Format(operation.StartTime)} to {ReportDocument.Format(operation.EndTime)}, {UserName(operation.UserID)}, {operation.Location}")
                    .Table(new[] { "Event Time", "Cleared", "Incident Report", "Notes" },
                        operation.Events.OrderBy(e => e.Time).Select(e => new object[] { e.Time, e.IsClear ? (object)(e.ClearDate.Value + e.ClearTime.Value) : "", e.IncidentReportDisplayString, e.Notes }));
            }
            return document;
        }

        /// <summary>
        /// Per member who ran operations started in the range: how many, and their total time
        /// (operations without an end add none).
        /// </summary>
        public static ReportDocument OperationSummary(DateTime start, DateTime end, long? userID)
        {
            OperationEntity[] operations = Operations(start, end, userID);
            Func<IEnumerable<OperationEntity>, TimeSpan> total = ops => new TimeSpan(ops.Where(o => o.StartTime != null && o.EndTime != null).Sum(o => (o.EndTime.Value - o.StartTime.Value).Ticks));

            List<object[]> rows = operations.GroupBy(o => UserName(o.UserID)).OrderBy(g => g.Key)
                .Select(g => new object[] { g.Key, g.Count(), ReportDocument.Duration(total(g)) }).ToList();
            rows.Add(new object[] { "Total", operations.Length, ReportDocument.Duration(total(operations)) });

            return new ReportDocument("Operation Summary " + Range(start, end))
                .Table(new[] { "Member", "Operations", "Total Time" }, rows);
        }

        /// <summary>
        /// The member's shift assignments whose shift starts in the range.
        /// </summary>
        public static ReportDocument MemberAssignments(DateTime start, DateTime end, long memberID)
        {
            Assignment[] assignments = DataObject.GetManyByQuery<AssignmentMember>(
                All(InRange("Assignment.Briefing.Shift.StartTime", start, end), new Query { FieldName = "MemberID", QueryType = Query.QueryTypes.Equal, Value = memberID }))
                .Select(am => am.Assignment).OrderBy(a => a.Briefing.Shift.StartTime).ToArray();

            return new ReportDocument($"Assignments of {DataObject.GetByPrimaryKey<MemberEntity>(memberID).Name} {Range(start, end)}")
                .Heading($"Shifts ({assignments.Length})")
                .Table(new[] { "Shift Start", "Shift End", "Vehicle", "Type/Service", "Division", "Districts", "Members" },
                    assignments.Select(a => new object[]
                    {
                        a.Briefing.Shift.StartTime, a.Briefing.Shift.EndTime,
                        a.VehicleID == null ? "" : a.VehicleDisplay,
                        a.AssignmentTypeID == null || a.AssignmentServiceID == null ? "" : a.TypeServiceDisplay,
                        a.DivisionID == null ? "" : a.DivisionDisplay,
                        a.DistrictsDisplay, a.AssignmentDisplay
                    }));
        }

        private static OperationEntity[] Operations(DateTime start, DateTime end, long? userID)
        {
            SearchGroup query = All(InRange("StartTime", start, end));
            if (userID != null)
            {
                query.Queries.Add(new Query { FieldName = "UserID", QueryType = Query.QueryTypes.Equal, Value = userID });
            }
            return DataObject.GetManyByQuery<OperationEntity>(query, new List<SearchOrder> { new SearchOrder { FieldName = "StartTime" } });
        }

        /// <summary>
        /// The name of the user's member, or the user name when no member is linked.
        /// </summary>
        private static string UserName(long? userID)
        {
            long? memberID = MemberEntity.GetMemberIDForUserID(userID);
            if (memberID != null)
            {
                return DataObject.GetByPrimaryKey<MemberEntity>(memberID.Value).Name;
            }
            return userID == null ? "" : DataObject.GetByPrimaryKey<User>(userID.Value).Username;
        }

        private static SearchGroup All(params ISearchQuery[] queries)
        {
            return new SearchGroup(queries.ToList(), SearchGroup.SearchGroupTypes.And);
        }

        private static Query InRange(string field, DateTime start, DateTime end)
        {
            return new Query { FieldName = field, QueryType = Query.QueryTypes.Between, Low = start.Date, High = end.Date.AddDays(1).AddSeconds(-1) };
        }

        private static string Range(DateTime start, DateTime end)
        {
            return $"{ReportDocument.Format(start.Date)} to {ReportDocument.Format(end.Date)}";
        }
    }
}
