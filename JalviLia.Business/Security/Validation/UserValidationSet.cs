/*
 * Supplies the three validation rules for Security User records, all on Username: it is required,
 * it is at most 30 characters, and it is unique among users.
 */
using System.Collections.Generic;
using JalviLia.Business.Base.Validation;
using JalviLia.Business.Base.Validation.ValidationRules;

namespace JalviLia.Business.Security.Validation
{
    public class UserValidationSet : IValidationSet
    {
        public string Object
        {
            get
            {
                return "User";
            }
        }

        public string Schema
        {
            get
            {
                return "Security";
            }
        }

        public IEnumerable<ValidationRule> ValidationRules()
        {
            yield return new ValidationRule()
            {
                ID = new global::System.Guid(
                    "B4917B57-4D69-4046-888F-BF0DB90355E1"),
                Field = "Username",
                ErrorMessage = ValidationRule.CreateErrorMessage("Username", ValidationRule.ErrorMessageTypes.Required),
                ValidationCondition = new RequiredRule()
            };
            // The limit 30 appears twice, once as "30" with the Characters unit in the message
            // arguments and once in MaxLengthRule, so changing it means changing both. Per the
            // LessOrEqual message, a 30-character name is allowed and a 31-character one is not.
            yield return new ValidationRule()
            {
                ID = new global::System.Guid(
                    "E12A75B8-FD83-4E44-8911-20DDE7C32663"),
                Field = "Username",
                ErrorMessage = ValidationRule.CreateErrorMessage("Username", ValidationRule.ErrorMessageTypes.LessOrEqual, new string[] {
                30.ToString(), ValidationRule.NumberTypes.Characters}),
                ValidationCondition = new MaxLengthRule(30)
            };
            // This rule takes its ID from User.ValidationIDs.UserIDUnique so that User.PreValidate
            // can skip it on updates that leave Username unchanged. Of the three rules, only this
            // one sets ApplyOnSingleFieldValidation to false.
            yield return new ValidationRule()
            {
                ID = User.ValidationIDs.UserIDUnique,
                ApplyOnSingleFieldValidation = false,
                Field = "Username",
                ErrorMessage = ValidationRule.CreateErrorMessage("Username", ValidationRule.ErrorMessageTypes.Unique),
                ValidationCondition = new UniqueRule("Security", "User", new string[] { "Username" })
            };
        }
    }
}
