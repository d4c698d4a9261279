/*
 * Wraps another validation condition and reports the opposite of its result, passing the field,
 * value, transaction and data object through unchanged.
 */
using JalviLia.Data;

namespace JalviLia.Business.Base.Validation.ValidationRules
{
    public class NotRule : IValidationCondition
    {
        private IValidationCondition _condition;
        public NotRule(IValidationCondition condition)
        {
            _condition = condition;
        }

        public bool Evaluate(string field, object value, Transaction transaction, DataObject dataObject)
        {
            // A null wrapped condition is only detected here, on first evaluation, not in the
            // constructor.
            return !_condition.Evaluate(field, value, transaction, dataObject);
        }
    }
}
