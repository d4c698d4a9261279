/*
 * A condition that fails on values it treats as empty: null, an empty string, default(DateTime), a
 * TimeSpan with zero hours and minutes, and byte 0; any other value passes.
 */
using System;

namespace JalviLia.Business.Base.Validation.ValidationRules
{
    public class RequiredRule : IValidationCondition
    {
        public bool Evaluate(string field, object value, Data.Transaction transaction, DataObject dataObject)
        {
            if (value == null)
                return false;

            if(value.GetType() == typeof(string) && (string)value == "")
                return false;

            if (value.GetType() == typeof(DateTime))
            {
                if ((DateTime)value == default(DateTime))
                    return false;
            }

            if (value.GetType() == typeof(TimeSpan))
            {
                TimeSpan time = (TimeSpan)value;
                // Days and seconds are ignored, so both 00:00:45 and 1.00:00:00 count as empty.
                if (time.Hours == 0 && time.Minutes == 0)
                    return false;
            }

            if (value.GetType() == typeof(byte) && (byte)value == 0)
                return false;

            return true;
        }
    }
}
