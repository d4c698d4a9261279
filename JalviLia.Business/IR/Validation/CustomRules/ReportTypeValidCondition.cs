using System;
using System.Reflection;
using JalviLia.Base.Attributes;
using JalviLia.Business.Base;
using JalviLia.Business.Base.Validation;
using JalviLia.Business.Operation;
using JalviLia.Data;

namespace JalviLia.Business.IR.Validation.CustomRules
{
    /// <summary>
    /// Checks that a report type string has the form "code - display name", with the name rebuilt
    /// from the enum.
    /// </summary>
    public class ReportTypeValidCondition : IValidationCondition
    {
        public bool Evaluate(string field, object value, Transaction transaction, DataObject dataObject)
        {
            // An empty value passes here; the required rule reports it.
            if(string.IsNullOrEmpty(value as string))
            {
                // don't repeat "Is Required" logic in other validations
                return true;
            }

            var parts = value.ToString().Split('-');

            // A value with no dash cannot have the "code - name" form.
            if (parts.Length < 2)
                return false;

            if (!int.TryParse(parts[0].Trim(),out var reportType))
            {
                return false;
            }

            // Any integer casts to the enum even when it is not defined, so the text comparison
            // below makes the real check.
            var enumReportType = (IncidentReport.ReportTypes)reportType;
            var informalDisplayText = global::JalviLia.Base.Conversions.CamelCaseToDisplay(enumReportType.ToString(),false);

            // check to see if an EnumCode attribute exists
            var attribute = enumReportType.GetType().GetRuntimeField(enumReportType.ToString())?.GetCustomAttribute<EnumCodeAttribute>();
            if(attribute != null)
            {
                informalDisplayText = attribute.FullName;
            }

            // For example, code 2 becomes "2 - " followed by the display name, which the value
            // must match exactly.
            informalDisplayText = $"{reportType.ToString()} - {informalDisplayText}";

            // allow valid report type selection OR
            // the original report type if value is dirty and something else has been selected in the meantime
            // The user will not see this error except that the report type selection may need to change
            if (!string.Equals(value.ToString(), informalDisplayText) && !string.Equals(value.ToString(), dataObject?.GetDirtyValue<string>(nameof(IncidentReport.ReportType))))
            {
                return false;
            }

            return true;
        }
    }
}
