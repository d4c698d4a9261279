/*
 * Lists the validation rules for Ticket in the Support schema. Subject and Description are each
 * required, and the other fields carry no rule.
 */
using System;
using System.Collections.Generic;
using JalviLia.Business.Base.Validation;
using JalviLia.Business.Base.Validation.ValidationRules;

namespace JalviLia.Business.Support.Validation
{
    /// <summary>
    /// Rules for support tickets: a ticket is raised with a subject and a description.
    /// </summary>
    public class TicketValidationSet : IValidationSet
    {
        public string Schema => "Support";

        public string Object => typeof(Ticket).Name;

        public IEnumerable<ValidationRule> ValidationRules()
        {
            // The fixed Guid gives this rule the same ID on every call of ValidationRules.
            yield return new ValidationRule
            {
                ID = new Guid("3C1E5B52-7A0D-4F8E-9B4A-61D2C7E0A913"),
                Field = nameof(Ticket.Subject),
                ErrorMessage = ValidationRule.CreateErrorMessage("Subject", ValidationRule.ErrorMessageTypes.Required),
                ValidationCondition = new RequiredRule()
            };
            // Field uses nameof and so follows a property rename, but the "Description" text in
            // the error message is a separate literal.
            yield return new ValidationRule
            {
                ID = new Guid("A8F04D6E-25C9-4B17-8E3D-0F9B6C4A2D57"),
                Field = nameof(Ticket.Description),
                ErrorMessage = ValidationRule.CreateErrorMessage("Description", ValidationRule.ErrorMessageTypes.Required),
                ValidationCondition = new RequiredRule()
            };
        }
    }
}
