/*
 * Groups the validation rules for one data object, named by Schema and Object, in the way
 * ReportValidationSet does for the ATP Report.
 */
using System.Collections.Generic;

namespace JalviLia.Business.Base.Validation
{
    public interface IValidationSet
    {
        string Schema { get; }
        string Object { get; }
        IEnumerable<ValidationRule> ValidationRules();
    }
}
