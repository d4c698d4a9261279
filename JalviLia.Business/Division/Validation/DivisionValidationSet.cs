/*
 * Declares a single rule that makes Name required on Division.Division.
 */
using System.Collections.Generic;
using JalviLia.Business.Base.Validation;
using JalviLia.Business.Base.Validation.ValidationRules;

namespace JalviLia.Business.Division.Validation
{
    /// <summary>
    /// Validation rules for Division.Division (an area).
    /// </summary>
    public class DivisionValidationSet : IValidationSet
    {
        public string Object
        {
            get
            {
                return "Division";
            }
        }

        public string Schema
        {
            get
            {
                return "Division";
            }
        }

        /// <summary>
        /// An iterator, so every enumeration creates the rule anew; only its constant Guid ID stays
        /// the same between runs.
        /// </summary>
        public IEnumerable<ValidationRule> ValidationRules()
        {
            // The name is what the incident report's area list and assignments show.
            yield return new ValidationRule()
            {
                ID = new global::System.Guid(
                    "3611EE21-C13F-4753-B101-3348F3541234"),
                Field = "Name",
                ErrorMessage = ValidationRule.CreateErrorMessage("Name", ValidationRule.ErrorMessageTypes.Required),
                ValidationCondition = new RequiredRule()
            };
        }
    }
}
