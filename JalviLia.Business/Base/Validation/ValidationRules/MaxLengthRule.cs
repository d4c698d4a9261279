/*
 * A condition that passes when a string value is no longer than the configured length; null
 * passes.
 */
using System;

namespace JalviLia.Business.Base.Validation.ValidationRules
{
    public class MaxLengthRule : IValidationCondition
    {
        private int _maxLength;

        public MaxLengthRule(int MaxLength)
        {
            this._maxLength = MaxLength;
        }

        public bool Evaluate(string field, object value, Data.Transaction transaction, DataObject dataObject)
        {
            if (value == null)
                return true;
            // Any non-string value throws; ValidateDataObject catches the exception and records
            // its message as the field's error.
            if (!(value is string))
                throw new ArgumentException("Value must be string when evaluating max length");
            if (((string)value).Length > this._maxLength)
                return false;

            return true;
        }
    }
}
