/*
 * Supplies the validation rules for the ATP Report object as a lazily yielded sequence. Each
 * ValidationRule names a Report field, an error message and the condition that field must meet.
 * Most rules are single checks, either that a value is required or that it stays under a maximum
 * length. One rule ties DiscouragedActivityDescription to ReportType through a condition group.
 * Because the method is an iterator, each enumeration builds a new set of rule objects.
 */
using JalviLia.Business.Base.Validation;
using JalviLia.Business.Base.Validation.ValidationRules;
using System;
using System.Collections.Generic;

namespace JalviLia.Business.ATP.Validations
{
    public class ReportValidationSet : IValidationSet
    {
        #region IValidationSet Members

        /// <summary>
        /// Schema and Object name the schema and the class of Report that these rules belong to.
        /// </summary>
        public string Schema => "ATP";

        public string Object => nameof(Report);

        public IEnumerable<ValidationRule> ValidationRules()
        {
            yield return new ValidationRule
            {
                ID = new Guid("FBFC0A70-8ACC-4ADB-B746-7B8778E15DF0"),
                Field = nameof(Report.ReportTime),
                ErrorMessage = ValidationRule.CreateErrorMessage("Report Time", ValidationRule.ErrorMessageTypes.Required),
                ValidationCondition = new RequiredRule()
            };

            yield return new ValidationRule
            {
                ID = new Guid("32060664-238C-41A4-AC6E-E6505B36181C"),
                Field = nameof(Report.ReportType),
                ErrorMessage = ValidationRule.CreateErrorMessage("Report Type", ValidationRule.ErrorMessageTypes.Required),
                ValidationCondition = new RequiredRule()
            };

            // ReportType has two rules on the same field. The one above rejects a missing value,
            // and this one rejects any value longer than 19 characters.
            yield return new ValidationRule
            {
                ID= new Guid("96BCBB80-CB8A-4131-A259-DCC4BAB78286"),
                Field = nameof(Report.ReportType),
                ErrorMessage= ValidationRule.CreateErrorMessage("Report Type", ValidationRule.ErrorMessageTypes.LessOrEqual, "19", ValidationRule.NumberTypes.Characters),
                ValidationCondition = new MaxLengthRule(19)
            };

            // Latitude and Longitude are each required on their own, so a report that has only one
            // of the two coordinates still fails a rule.
            yield return new ValidationRule
            {
                ID = new Guid("C79AC09F-19ED-449F-BF23-FD7403BA4FE4"),
                Field = nameof(Report.Latitude),
                ErrorMessage = ValidationRule.CreateErrorMessage("Latitude", ValidationRule.ErrorMessageTypes.Required),
                ValidationCondition = new RequiredRule(),
            };

            yield return new ValidationRule
            {
                ID = new Guid("8C7B9B8A-9B7F-4F0F-BB6B-3B9B8B9B8B8B"),
                Field = nameof(Report.Longitude),
                ErrorMessage = ValidationRule.CreateErrorMessage("Longitude", ValidationRule.ErrorMessageTypes.Required),
                ValidationCondition = new RequiredRule(),
            };

            yield return new ValidationRule
            {
                ID = new Guid("33B4F44C-99A0-461A-AA09-5E3F9208ACF7"),
                Field = nameof(Report.UserIDReportedBy),
                ErrorMessage= ValidationRule.CreateErrorMessage("User ID", ValidationRule.ErrorMessageTypes.Required),
                ValidationCondition = new RequiredRule(),
            };

            // The Or group passes when ReportType equals "DiscouragedActivity", or when
            // RequiredRule fails for the description, that is, when no description is given. So a
            // description on any other report type raises this message, while a Discouraged
            // Activity report may leave it blank. No rule here requires a description for that
            // type.
            yield return new ValidationRule
            {
                ID = new Guid("49F4302A-F55A-40AC-A2F0-40A43F94E355"),
                Field = nameof(Report.DiscouragedActivityDescription),
                ErrorMessage = "Discouraged Activity Description must not be set when Report Type is not Discouraged Activity",
                ValidationCondition = new ValidationConditionGroup(ValidationConditionGroup.ConditionGroupTypes.Or,
                                            new EqualRule("ReportType", "DiscouragedActivity"),
                                            new NotRule(
                                                new RequiredRule()
                                            )
                                       )
            };

            // The 1000-character limit applies whatever the report type is.
            yield return new ValidationRule
            {
                ID = new Guid("A70153CE-4E45-4302-AC8F-2E49B393837B"),
                Field = nameof(Report.DiscouragedActivityDescription),
                ErrorMessage = ValidationRule.CreateErrorMessage("Discouraged Activity Description", 
                    ValidationRule.ErrorMessageTypes.LessOrEqual, 
                    "1000", ValidationRule.NumberTypes.Characters),
                ValidationCondition = new MaxLengthRule(1000),
            };
        }
        #endregion
    }
}
