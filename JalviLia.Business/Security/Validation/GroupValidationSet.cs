/*
 * Supplies the validation rules for the Security schema's Group table, found by the Object and
 * Schema names it reports. Its iterator yields two rules, both on Name: one requires a value and
 * one caps the value at 50 characters.
 */
using System.Collections.Generic;
using JalviLia.Business.Base.Validation;
using JalviLia.Business.Base.Validation.ValidationRules;

namespace JalviLia.Business.Security.Validation
{
    /// <summary>
    /// Validation rules for Security.Group.
    /// </summary>
    public class GroupValidationSet : IValidationSet
    {
        public string Object
        {
            get
            {
                return "Group";
            }
        }

        public string Schema
        {
            get
            {
                return "Security";
            }
        }

        /// <summary>
        /// Each call builds new rule objects lazily. For example, an empty Name fails the first
        /// rule; a 50-character Name passes the second and a 51-character Name fails it.
        /// </summary>
        public IEnumerable<ValidationRule> ValidationRules()
        {
            // A fixed ID lets a PreValidate override add this rule to validationsToSkip.
            yield return new ValidationRule()
            {
                ID = new global::System.Guid(
                    "1F4FEEF3-6D47-49B1-AF30-D705729FB9BD"),
                Field = "Name",
                ErrorMessage = ValidationRule.CreateErrorMessage("Name", ValidationRule.ErrorMessageTypes.Required),
                ValidationCondition = new RequiredRule()
            };
            // The 50 in the message and in MaxLengthRule must change together, or the error text
            // will state the wrong limit.
            yield return new ValidationRule()
            {
                ID = new global::System.Guid(
                    "09773A7A-DC1B-4BE0-9A3C-2FCCBABB944D"),
                Field = "Name",
                ErrorMessage = ValidationRule.CreateErrorMessage("Name", ValidationRule.ErrorMessageTypes.LessOrEqual, new string[] {
                50.ToString(), ValidationRule.NumberTypes.Characters}),
                ValidationCondition = new MaxLengthRule(50)
            };
        }
    }
}
