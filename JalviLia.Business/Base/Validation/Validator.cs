using System;
using System.Collections.Generic;
using System.Linq;
using JalviLia.Data;

namespace JalviLia.Business.Base.Validation
{
    public static class Validator
    {
        /// <summary>
        /// Returns an empty list if the field is valid, will contain error messages if it is not.
        /// <para>Optionally pass filetoImport to apply rules on import mode.</para>
        /// <para>For insert/updates the transaction</para>
        /// is required because the transaction may not be committed when running validation,
        /// <para>so we want to run the validation check within the same transaction as the save.</para>
        /// </summary>
        /// <param name="Schema">Schema name of object to validate.</param>
        /// <param name="Object">Object name to validate.</param>
        /// <param name="Field">Field name to validate.</param>
        /// <param name="Value">Value of field being validated.</param>
        /// <param name="dataObject">DataObject to be validated can be null in which case it is ignored.</param>
        /// <param name="transaction">Transactions can be passed to the <see cref="ValidationCondition"/>.  Be sure to use it during select queries.</param>
        /// <returns></returns>
        public static List<string> ValidateField(string Schema, string Object, string Field,
            object Value, DataObject dataObject, Transaction transaction = null)
        {
            // Runs only the rules for this field that allow single-field validation; insert and
            // update flags are ignored here.
            var errors = new List<string>();
            var validationSets = GetValidationSets(Schema, Object);
            var validationRules = new List<ValidationRule>();
            //first gather all the validation rules that need to be checked
            foreach (var validationSet in validationSets)
            {
                validationRules.AddRange(validationSet.ValidationRules().Where(vr => vr.Field == Field && vr.ApplyOnSingleFieldValidation));
            }
            //then apply all the rules
            foreach (var validationRule in validationRules)
            {
                // The condition gets the caller's transaction so that queries see uncommitted data
                // from the same save.
                if (!validationRule.ValidationCondition.Evaluate(Field, Value, transaction, dataObject))
                    errors.Add(validationRule.ErrorMessage);
            }

            return errors;
        }

        #region Helper Methods

        /// <summary>
        /// Builds one instance of every IValidationSet in this assembly on each call, keeping those
        /// whose Schema and Object match; sets in other assemblies are never found.
        /// </summary>
        private static List<IValidationSet> GetValidationSets(string Schema, string Object)
        {
            var validationSets = new List<IValidationSet>();
            var types = global::System.Reflection.Assembly.GetExecutingAssembly().GetTypes().Where(type => typeof(IValidationSet).IsAssignableFrom(type));
            foreach (Type item in types)
            {
                if (item != typeof(IValidationSet))
                {
                    var validationSet = (IValidationSet)Activator.CreateInstance(item);
                    if (validationSet.Schema == Schema && validationSet.Object == Object)
                        validationSets.Add(validationSet);
                }
            }

            return validationSets;
        }
        #endregion

        /// <summary>
        /// Returns field name to error text; several failures on one field are joined with
        /// newlines. An empty dictionary means valid.
        /// </summary>
        public static Dictionary<string,string> ValidateDataObject(DataObject objectToValidate, bool isInserting, Transaction transaction = null, List<Guid> validationRulesToSkip = null)
        {
            var output = new Dictionary<string, string>();
            var validationSets = GetValidationSets(objectToValidate.GetSchema(), objectToValidate.GetName());
            var ruleList = new List<ValidationRule>();
            foreach (var validationSet in validationSets)
            {
                foreach (var rule in validationSet.ValidationRules())
                {
                    // A rule runs when its flag for the current operation is set and its ID is not
                    // in the skip list; a null skip list skips nothing.
                    if ( ((    (isInserting && rule.ApplyOnInsert) || (!isInserting && rule.ApplyOnUpdate))) &&
                        (validationRulesToSkip == null || (validationRulesToSkip != null && !validationRulesToSkip.Contains(rule.ID))) )
                    {
                        ruleList.Add(rule);
                    }
                }
            }

            foreach (var rule in ruleList)
            {
                var property = objectToValidate.GetType().GetProperty(rule.Field);
                // Rules whose Field is not a property of the object are passed over silently.
                if (property != null)
                {
                    try
                    {
                        if (!rule.ValidationCondition.Evaluate(property.Name, property.GetValue(objectToValidate), transaction, objectToValidate))
                        {
                            if (output.ContainsKey(rule.Field))
                                output[rule.Field] += "\n" + rule.ErrorMessage;
                            else
                                output.Add(rule.Field, rule.ErrorMessage);
                        }
                    }
                    catch (Exception ex)
                    {
                        if (output.ContainsKey(rule.Field))
                            output[rule.Field] += "\n" + ex.Message;
                        else
                            output.Add(rule.Field, ex.Message);
                    }
                }
            }

            return output;
        }
    }
}
