/*
 * Checks that a date field's year equals the object's ReportYear. The check passes whenever the
 * date is null or default, or ReportYear is empty or not a valid short, so those cases are left to
 * other rules.
 */
using System;
using JalviLia.Business.Base;
using JalviLia.Business.Base.Validation;
using JalviLia.Business.Operation;
using JalviLia.Data;

namespace JalviLia.Business.IR.Validation.CustomRules
{
    public class ReportYearMatchesDateCondition : IValidationCondition
    {
        public bool Evaluate(string field, object value, Transaction transaction, DataObject dataObject)
        {
            var dateTime = value as DateTime?;
            if (dateTime == null || dateTime == default(DateTime))
            {
                return true;
            }

            // If TryGetValue fails, the out string stays null, and the next check treats that as a
            // pass.
            dataObject.TryGetValue<string>(nameof(IncidentReport.ReportYear),out var reportYearString);

            if (string.IsNullOrEmpty(reportYearString) || !short.TryParse(reportYearString, out var shortReportYear))
            {
                return true;
            }

            return dateTime.Value.Year == shortReportYear;
        }
    }
}
