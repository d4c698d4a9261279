/*
 * Checks whether another field of the object equals a fixed value; the field and value passed to
 * Evaluate are ignored.
 */
using System;

namespace JalviLia.Business.Base.Validation.ValidationRules
{
    public class EqualRule : IValidationCondition
    {
        string _field;
        object _value;

        public EqualRule(string field, object value)
        {
            this._field = field;
            this._value = value;
        }

        public bool Evaluate(string field, object value, Data.Transaction transaction, DataObject dataObject)
        {
            object dataobjectValue;
            if (!dataObject.TryGetValue(this._field, out dataobjectValue))
                return false;   //if the field we are supposed to check isn't there our condition is false

            // Two nulls count as equal; otherwise Equals decides, so a boxed 5 (int) does not
            // equal 5L (long).
            if ((this._value == null && dataobjectValue == null) ||
                (this._value != null && this._value.Equals(dataobjectValue))
                )
                return true;
            return false;
        }
    }
}
