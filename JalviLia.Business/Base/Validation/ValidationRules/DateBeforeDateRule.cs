/*
 * A condition that passes when the validated date is on or before another date field of the same
 * object, whose name is given in the constructor.
 */
using System;

namespace JalviLia.Business.Base.Validation.ValidationRules
{
    public class DateBeforeDateRule : IValidationCondition
    {
        private string _relativeDateField;

        public DateBeforeDateRule(string relativeDateField)
        {
            this._relativeDateField = relativeDateField;
        }

        public bool Evaluate(string field, object value, Data.Transaction transaction, DataObject dataObject)
        {
            DateTime? valueDateTime = value as DateTime?;
            DateTime? relativeDateTime;
            if (!dataObject.TryGetValue(this._relativeDateField, out relativeDateTime))
                return true;   //if the field doesn't exist, just say the rule is valid...otherwise inheritance will break down.
            if (!relativeDateTime.HasValue)
                return true;

            // This is a lifted comparison: a value that is null or not a DateTime makes
            // valueDateTime null, and <= then gives false, so the rule fails; equal dates pass.
            return valueDateTime <= relativeDateTime;
        }
    }
}
