/*
 * Declares the validation rules for approval-task security groups: a group must be chosen, and
 * Level must be present and between 1 and 254 inclusive. Each rule carries a fixed Guid ID, a
 * field name taken with nameof, an error message built by CreateErrorMessage, and the condition
 * that checks it.
 */
using System;
using System.Collections.Generic;
using JalviLia.Business.Base.Validation;
using JalviLia.Business.Base.Validation.ValidationRules;

namespace JalviLia.Business.IR.Validation
{
    public class IncidentReportApprovalTaskSecurityGroupValidationSet : IValidationSet
    {
        public string Schema => "IR";

        public string Object => typeof(IncidentReportApprovalTaskSecurityGroup).Name;

        public IEnumerable<ValidationRule> ValidationRules()
        {
            yield return new ValidationRule
            {
                ID = new Guid("FFB81FF3-995D-4CFA-B0B7-5390E7AA71AB"),
                Field = nameof(IncidentReportApprovalTaskSecurityGroup.SecurityGroupID),
                ErrorMessage = ValidationRule.CreateErrorMessage("Group",ValidationRule.ErrorMessageTypes.Required),
                ValidationCondition = new RequiredRule()
            };
            yield return new ValidationRule
            {
                ID = new Guid("BB5F7637-956D-4222-BAB5-EFA7E187DDBF"),
                Field = nameof(IncidentReportApprovalTaskSecurityGroup.Level),
                ErrorMessage = ValidationRule.CreateErrorMessage("Level",ValidationRule.ErrorMessageTypes.Required),
                ValidationCondition = new RequiredRule()
            };
            // ApproveIncidentReport uses Level to move to the group with the next higher Level, so
            // this range and the one below limit the distinct Level values an approval chain can
            // use to 1 through 254.
            yield return new ValidationRule
            {
                ID = new Guid("85A25126-8ABD-4779-80E7-E4EA9B894153"),
                Field = nameof(IncidentReportApprovalTaskSecurityGroup.Level),
                ErrorMessage = ValidationRule.CreateErrorMessage("Level",ValidationRule.ErrorMessageTypes.GreaterOrEqual,1.ToString()),
                ValidationCondition = new MinValueRule(1)
            };
            yield return new ValidationRule
            {
                ID = new Guid("548E671E-39BF-4250-B93B-9FCA3D2FDD8E"),
                Field = nameof(IncidentReportApprovalTaskSecurityGroup.Level),
                ErrorMessage = ValidationRule.CreateErrorMessage("Level",ValidationRule.ErrorMessageTypes.LessOrEqual,254.ToString()),
                ValidationCondition = new MaxValueRule(254)
            };
        }
    }
}
