/*
 * Parses the value's text as an int and passes when that number is at least the configured
 * minimum.
 */
namespace JalviLia.Business.Base.Validation.ValidationRules
{
    public class MinValueRule : IValidationCondition
    {
        private int _minValue;

        public MinValueRule(int minValue)
        {
            this._minValue = minValue;
        }

        public bool Evaluate(string field, object value, Data.Transaction transaction, DataObject dataObject)
        {
            int number = 0;
            // Null or unparsable values fail, so this rule also rejects a missing value.
            if (!int.TryParse(value?.ToString(), out number))
                return false;

            if (number < this._minValue)
                return false;
            return true;
        }
    }
}
