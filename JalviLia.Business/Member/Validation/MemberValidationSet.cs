/*
 * Declares two required-field rules for Member.Member, one for FirstName and one for LastName,
 * each with its own fixed Guid ID.
 */
using System.Collections.Generic;
using JalviLia.Business.Base.Validation;
using JalviLia.Business.Base.Validation.ValidationRules;

namespace JalviLia.Business.Member.Validation
{
    /// <summary>
    /// Validation rules for Member.Member.
    /// </summary>
    public class MemberValidationSet : IValidationSet
    {
        public string Object
        {
            get
            {
                return "Member";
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
        /// Rules are yielded lazily, in the order FirstName and then LastName. The field names must
        /// match the property names, while the labels passed to CreateErrorMessage are spaced
        /// versions used in the messages.
        /// </summary>
        public IEnumerable<ValidationRule> ValidationRules()
        {
            // Both names make up Member.Name, by which members are listed and picked.
            yield return new ValidationRule()
            {
                ID = new global::System.Guid(
                    "ECC70943-151D-411C-99FE-B32E37E7228A"),
                Field = "FirstName",
                ErrorMessage = ValidationRule.CreateErrorMessage("First Name", ValidationRule.ErrorMessageTypes.Required),
                ValidationCondition = new RequiredRule()
            };
            yield return new ValidationRule()
            {
                ID = new global::System.Guid(
                    "7246738E-E554-41EC-9E78-F8CB3F596956"),
                Field = "LastName",
                ErrorMessage = ValidationRule.CreateErrorMessage("Last Name", ValidationRule.ErrorMessageTypes.Required),
                ValidationCondition = new RequiredRule()
            };
        }
    }
}
