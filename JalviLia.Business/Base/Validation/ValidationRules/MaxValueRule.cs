/*
 * A condition that passes when the value's ToString text parses as an int that is at most the
 * configured maximum.
 */
namespace JalviLia.Business.Base.Validation.ValidationRules
{
    public class MaxValueRule : IValidationCondition
    {
        private int _maxValue;

        public MaxValueRule(int maxValue)
        {
            this._maxValue = maxValue;
        }

        public bool Evaluate(string field, object value, Data.Transaction transaction, DataObject dataObject)
        {
            int number = 0;
            // Null, empty or non-integer text fails, for example "3.5" or a number outside the int
            // range.
            if (!int.TryParse(value?.ToString(), out number))
                return false;

            if (number > this._maxValue)
                return false;

            return true;
        }
    }
}
