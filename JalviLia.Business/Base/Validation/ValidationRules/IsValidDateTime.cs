/*
 * A condition that rejects only a DateTime equal to default(DateTime), that is DateTime.MinValue;
 * null and non-DateTime values pass.
 */
using System;

namespace JalviLia.Business.Base.Validation.ValidationRules
{
    public class IsValidDateTime : IValidationCondition
    {
        public bool Evaluate(string field, object value, Data.Transaction transaction, DataObject dataObject)
        {
            if(value is DateTime)
            {
                if ((DateTime)value == default(DateTime))
                    return false;
            }

            return true;
        }
    }
}
