/*
 * Ties one field to an IValidationCondition and to the error text shown when that condition fails.
 * Flags say when the rule applies; single-field checks, inserts and updates all default to true.
 * CreateErrorMessage builds standard messages from a field name, a fixed phrase for the error
 * type, optional extra words and a closing period.
 */
using System;

namespace JalviLia.Business.Base.Validation
{
    public class ValidationRule
    {
        #region Constant Error Messages

        public static class NumberTypes
        {
            /// <summary>
            /// A word that can be passed as an extra to CreateErrorMessage, giving for example
            /// "Code must be less than or equal to 10 characters."
            /// </summary>
            public static string Characters = "characters";
        }

        public enum ErrorMessageTypes
        {
            Required,
            LessOrEqual,
            DateTime,
            Unique,
            DateBeforeDate,
            GreaterOrEqual
        }

        #endregion

        /// <summary>
        /// The validator uses this ID to skip rules the caller lists.
        /// </summary>
        public Guid ID { get; set; }
        public string Field { get; set; }
        public string ErrorMessage { get; set; }

        private bool _applyOnSingleFieldValidation = true;
        public bool ApplyOnSingleFieldValidation
        {
            get
            {
                return this._applyOnSingleFieldValidation;
            }
            set
            {
                this._applyOnSingleFieldValidation = value;
            }
        }

        private bool _applyOnInsert = true;
        public bool ApplyOnInsert
        {
            get
            {
                return this._applyOnInsert;
            }
            set
            {
                this._applyOnInsert = value;
            }
        }

        private bool _applyOnUpdate = true;
        public bool ApplyOnUpdate
        {
            get
            {
                return this._applyOnUpdate;
            }
            set
            {
                this._applyOnUpdate = value;
            }
        }
        public IValidationCondition ValidationCondition { get; set; }

        /// <summary>
        /// For example, ("Age", LessOrEqual, "120") gives "Age must be less than or equal to 120.",
        /// and ("Name", Required) gives "Name is a required field."
        /// </summary>
        public static string CreateErrorMessage(string field, ErrorMessageTypes type, params string[] extra)
        {
            string message = field + " ";

            message += GetMessageTypeString(type);

            if (extra.Length > 0)
            {
                foreach (string item in extra)
                {
                    message = message + " " + item;
                }
            }

            message += ".";

            return message;
        }

        private static string GetMessageTypeString(ErrorMessageTypes type)
        {
            switch (type)
            {
                case ErrorMessageTypes.Required:
                    return "is a required field";
                case ErrorMessageTypes.LessOrEqual:
                    return "must be less than or equal to";
                case ErrorMessageTypes.DateTime:
                    return "must be a valid date/time";
                case ErrorMessageTypes.Unique:
                    return "must be unique";
                case ErrorMessageTypes.DateBeforeDate:
                    return "must be before";
                case ErrorMessageTypes.GreaterOrEqual:
                    return "must be greater than or equal to";
                // An undefined enum value gives an empty phrase, so with no extras the message
                // reads "Name ."
                default:
                    return "";
            }
        }
    }
}
