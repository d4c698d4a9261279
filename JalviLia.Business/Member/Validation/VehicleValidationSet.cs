/*
 * Declares one rule for Member.Vehicle that requires VehicleNumber.
 */
using System.Collections.Generic;
using JalviLia.Business.Base.Validation;
using JalviLia.Business.Base.Validation.ValidationRules;

namespace JalviLia.Business.Member.Validation
{
    /// <summary>
    /// Validation rules for Member.Vehicle.
    /// </summary>
    public class VehicleValidationSet : IValidationSet
    {
        public string Object
        {
            get
            {
                return "Vehicle";
            }
        }

        public string Schema
        {
            get
            {
                return "Member";
            }
        }

        /// <summary>
        /// An iterator, so each enumeration yields a new rule object with the same constant Guid
        /// ID.
        /// </summary>
        public IEnumerable<ValidationRule> ValidationRules()
        {
            // The number is what assignments show for the vehicle (Assignment.VehicleDisplay).
            yield return new ValidationRule()
            {
                ID = new global::System.Guid(
                    "0DA1F63F-DBC0-4707-B4A4-36BEF4E63CF5"),
                Field = "VehicleNumber",
                ErrorMessage = ValidationRule.CreateErrorMessage("Vehicle Number", ValidationRule.ErrorMessageTypes.Required),
                ValidationCondition = new RequiredRule()
            };
        }
    }
}
