/*
 * Supplies the validation rules for incident report records of the "IR" schema, each with a
 * literal Guid as its ID and tied to one field. Several fields carry more than one rule:
 * ReportYear is required and limited to four characters, ReportNo is required and unique within
 * its year, and ReportType is required and checked by ReportTypeValidCondition. That condition
 * passes empty values, so only the required rule reports a missing type.
 * ReportYearMatchesDateCondition ties Date to ReportYear, and the year also scopes the uniqueness
 * of ReportNo.
 */
using System;
using System.Collections.Generic;
using JalviLia.Business.Base.Validation;
using JalviLia.Business.Base.Validation.ValidationRules;
using JalviLia.Business.IR.Validation.CustomRules;
using JalviLia.Business.Operation;

namespace JalviLia.Business.IR.Validation
{
    /// <summary>
    /// Field rules for incident reports: required fields, maximum lengths, uniqueness of the number
    /// within a year, the date matching the year, and a valid report type.
    /// </summary>
    public class IncidentReportValidationSet : IValidationSet
    {
        /// <summary>
        /// Object is taken from typeof(IncidentReport).Name, so it follows the class name; together
        /// with Schema it identifies the object this set belongs to, as in the other validation
        /// sets.
        /// </summary>
        public string Object => typeof(IncidentReport).Name;

        /// <summary>
        /// The same "IR" schema is passed to the UniqueRule below, so the uniqueness check looks up
        /// reports in this schema.
        /// </summary>
        public string Schema => "IR";

        /// <summary>
        /// Rules are produced with yield return, so each enumeration builds new rule objects and
        /// none is created until the caller iterates.
        /// </summary>
        public IEnumerable<ValidationRule> ValidationRules()
        {
            // ReportNo gets two rules: this required check and the per-year uniqueness check
            // further down, which runs only on insert and only on full validation.
            yield return new ValidationRule
            {
                ID = new Guid("4054EB33-A4E8-4D81-AF00-0820A1F32F7E"),
                Field = nameof(IncidentReport.ReportNo),
                ErrorMessage = ValidationRule.CreateErrorMessage("Report Number",ValidationRule.ErrorMessageTypes.Required),
                ValidationCondition = new RequiredRule()
            };
            // ReportYear must be present because the uniqueness of ReportNo is scoped by it and
            // Date is compared against it.
            yield return new ValidationRule
            {
                ID = new Guid("2A7A19F0-3AAE-46D4-B7EA-B686CA700002"),
                Field = nameof(IncidentReport.ReportYear),
                ErrorMessage = ValidationRule.CreateErrorMessage("Report Year",ValidationRule.ErrorMessageTypes.Required),
                ValidationCondition = new RequiredRule()
            };
            // ReportTypeValidCondition returns true for an empty string, so this rule is the one
            // that reports a missing report type.
            yield return new ValidationRule
            {
                ID = new Guid("D8EE23C3-2B17-4392-86F4-9D672B1FE228"),
                Field = nameof(IncidentReport.ReportType),
                ErrorMessage = ValidationRule.CreateErrorMessage("Report Type",ValidationRule.ErrorMessageTypes.Required),
                ValidationCondition = new RequiredRule()
            };
            // Date is only checked for presence here; the year-match rule further down checks its
            // value against ReportYear.
            yield return new ValidationRule
            {
                ID = new Guid("D1AADCE6-AC1E-4704-A025-6A9DA789D23A"),
                Field = nameof(IncidentReport.Date),
                ErrorMessage = ValidationRule.CreateErrorMessage("Date",ValidationRule.ErrorMessageTypes.Required),
                ValidationCondition = new RequiredRule()
            };
            // Time is validated on its own as a required field, separately from Date.
            yield return new ValidationRule
            {
                ID = new Guid("4011C749-742E-441F-B74C-B863158B4016"),
                Field = nameof(IncidentReport.Time),
                ErrorMessage = ValidationRule.CreateErrorMessage("Time",ValidationRule.ErrorMessageTypes.Required),
                ValidationCondition = new RequiredRule()
            };
            // ReportYear is checked as text, so four characters holds years up to 9999.
            yield return new ValidationRule
            {
                ID = new Guid("E6B3EA61-3284-424B-A442-32FF454158E3"),
                Field = nameof(IncidentReport.ReportYear),
                ErrorMessage = ValidationRule.CreateErrorMessage("Report Year",ValidationRule.ErrorMessageTypes.LessOrEqual, 4.ToString(), ValidationRule.NumberTypes.Characters),
                ValidationCondition = new MaxLengthRule(4)
            };
            // The limit is 5 characters while the message states 4.
            yield return new ValidationRule
            {
                ID = new Guid("A000E5FA-AC3E-47E8-94EF-70C0E1D63B04"),
                Field = nameof(IncidentReport.Persons),
                ErrorMessage = ValidationRule.CreateErrorMessage("People Involved",ValidationRule.ErrorMessageTypes.LessOrEqual, 4.ToString(), ValidationRule.NumberTypes.Characters),
                ValidationCondition = new MaxLengthRule(5)
            };
            // Location is capped at 100 characters, and the message is built from the same number
            // as the rule's limit.
            yield return new ValidationRule
            {
                ID = new Guid("FBA4E38E-CEA0-4BD4-BB72-6C43F6F8E2CE"),
                Field = nameof(IncidentReport.Location),
                ErrorMessage = ValidationRule.CreateErrorMessage("Location",ValidationRule.ErrorMessageTypes.LessOrEqual, 100.ToString(), ValidationRule.NumberTypes.Characters),
                ValidationCondition = new MaxLengthRule(100)
            };
            // Occurrences is limited by length, not by value: with a cap of 4 characters, 9999
            // passes and 10000 fails when written as digits.
            yield return new ValidationRule
            {
                ID = new Guid("62DFC77D-D359-4D9D-B73F-F3F3DBAF61EE"),
                Field = nameof(IncidentReport.Occurrences),
                ErrorMessage = ValidationRule.CreateErrorMessage("Number of occurrences",ValidationRule.ErrorMessageTypes.LessOrEqual, 4.ToString(), ValidationRule.NumberTypes.Characters),
                ValidationCondition = new MaxLengthRule(4)
            };
            // Length of event has the same 100-character cap as Location, with a matching number
            // in the message.
            yield return new ValidationRule
            {
                ID = new Guid("A27E8846-F5B4-4935-9118-5B93815FC234"),
                Field = nameof(IncidentReport.Length),
                ErrorMessage = ValidationRule.CreateErrorMessage("Length of event",ValidationRule.ErrorMessageTypes.LessOrEqual, 100.ToString(), ValidationRule.NumberTypes.Characters),
                ValidationCondition = new MaxLengthRule(100)
            };
            // DenyReason has a shorter cap of 50 characters; the message states 50, so the text
            // and the rule agree.
            yield return new ValidationRule
            {
                ID = new Guid("F6EF9EA1-FCAF-4FCC-8150-C67711CEB026"),
                Field = nameof(IncidentReport.DenyReason),
                ErrorMessage = ValidationRule.CreateErrorMessage("Deny Reason",ValidationRule.ErrorMessageTypes.LessOrEqual, 50.ToString(), ValidationRule.NumberTypes.Characters),
                ValidationCondition = new MaxLengthRule(50)
            };
            // The report number must be unique within its report year, so 12 may occur once in
            // each year. The check runs only on insert and only on full validation, not when a
            // single field is validated.
            yield return new ValidationRule
            {
                ID = IncidentReport.ValidationIDs.IncidentReportNumberUnique,
                Field = nameof(IncidentReport.ReportNo),
                ApplyOnSingleFieldValidation = false,
                ApplyOnUpdate = false,
                ErrorMessage = ValidationRule.CreateErrorMessage("Report Number", ValidationRule.ErrorMessageTypes.Unique, "in this year"),
                ValidationCondition = new UniqueRule("IR", nameof(IncidentReport), nameof(IncidentReport.ReportYear))
            };
            // Keeps the incident date in the report's year; the year is part of the number's
            // uniqueness.
            yield return new ValidationRule
            {
                ID = new Guid("3CFA0329-9E9B-47AD-B16A-8B319B6C0931"),
                Field = nameof(IncidentReport.Date),
                ErrorMessage = $"Date must be in the same year as the Report Year",
                ValidationCondition = new ReportYearMatchesDateCondition()
            };
            // Accepts a current selection or the stored value, so older report types still pass on
            // save.
            yield return new ValidationRule
            {
                ID = new Guid("D6442E3D-2EA3-4181-AA5F-BA44C9EF380A"),
                Field = nameof(IncidentReport.ReportType),
                ErrorMessage = $"Report Type must either be a valid selection or the original value.",
                ValidationCondition = new ReportTypeValidCondition()
            };
        }
    }
}
