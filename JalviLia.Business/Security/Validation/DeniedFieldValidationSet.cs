/*
 * Supplies the validation rules for Security DeniedField records: Schema, Object, Field and
 * GroupID are each required. Every rule carries a fixed Guid ID, the field it checks, an error
 * message built by CreateErrorMessage, and a RequiredRule condition. These four fields are the
 * three columns and the base filter key used by DeniedFieldGroupDeniedFieldsListSet.
 */
using System.Collections.Generic;
using JalviLia.Business.Base.Validation;
using JalviLia.Business.Base.Validation.ValidationRules;

namespace JalviLia.Business.Security.Validation
{
    public class DeniedFieldValidationSet : IValidationSet
    {
        public string Object
        {
            get
            {
                return "DeniedField";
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
        /// Rules are yielded lazily, one per enumeration step. Their IDs should stay fixed, because
        /// a caller can skip a rule by adding its ID to validationsToSkip, as User.PreValidate does
        /// for the username rule.
        /// </summary>
        public IEnumerable<ValidationRule> ValidationRules()
        {
            yield return new ValidationRule()
            {
                ID = new global::System.Guid(
                    "FCC8D1CD-E84A-4814-B2C8-A0507B3FF2AF"),
                Field = "Schema",
                ErrorMessage = ValidationRule.CreateErrorMessage("Schema", ValidationRule.ErrorMessageTypes.Required),
                ValidationCondition = new RequiredRule()
            };
            yield return new ValidationRule()
            {
                ID = new global::System.Guid(
                    "5B1EB0D5-DCFB-4FDC-A13C-23F30601B919"),
                Field = "Object",
                ErrorMessage = ValidationRule.CreateErrorMessage("Object", ValidationRule.ErrorMessageTypes.Required),
                ValidationCondition = new RequiredRule()
            };
            yield return new ValidationRule()
            {
                ID = new global::System.Guid(
                    "DB6641D4-01B4-4AA1-982B-DED5F63E9049"),
                Field = "Field",
                ErrorMessage = ValidationRule.CreateErrorMessage("Field", ValidationRule.ErrorMessageTypes.Required),
                ValidationCondition = new RequiredRule()
            };
            yield return new ValidationRule()
            {
                ID = new global::System.Guid(
                    "B1FEFB3E-BCC5-46BC-8FDF-43DC353D2399"),
                Field = "GroupID",
                ErrorMessage = ValidationRule.CreateErrorMessage("GroupID", ValidationRule.ErrorMessageTypes.Required),
                ValidationCondition = new RequiredRule()
            };
        }
    }
}
