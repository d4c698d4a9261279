/*
 * Declares the one rule for Division.District, which requires its Number field.
 */
using System.Collections.Generic;
using JalviLia.Business.Base.Validation;
using JalviLia.Business.Base.Validation.ValidationRules;

namespace JalviLia.Business.Division.Validation
{
    /// <summary>
    /// Validation rules for Division.District.
    /// </summary>
    public class DistrictValidationSet : IValidationSet
    {
        public string Object
        {
            get
            {
                return "District";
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
        /// Being an iterator, this builds new rule objects each time it is enumerated; the ID stays
        /// fixed because it is a constant Guid.
        /// </summary>
        public IEnumerable<ValidationRule> ValidationRules()
        {
            // The number is what assignments show for their districts (Assignment.DistrictsDisplay).
            yield return new ValidationRule()
            {
                ID = new global::System.Guid(
                    "F0BE64A6-A4D7-43D6-9A4F-EDFB090DD5BA"),
                Field = "Number",
                ErrorMessage = ValidationRule.CreateErrorMessage("Number", ValidationRule.ErrorMessageTypes.Required),
                ValidationCondition = new RequiredRule()
            };
        }
    }
}
