/*
 * Counts the rows in the configured table whose validated field equals the value and whose listed
 * fields equal the object's current property values. The rule passes only when that count is zero.
 * The query runs on the transaction passed in.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using JalviLia.Data;
using JalviLia.Data.Condition;
using JalviLia.Data.Parts;
using JalviLia.Data.Query;

namespace JalviLia.Business.Base.Validation.ValidationRules
{
    public class UniqueRule : IValidationCondition
    {
        string _schema;
        string _object;
        string[] _fields;

        public UniqueRule(string Schema, string Object, params string[] UniqueFields)
        {
            this._schema = Schema;
            this._object = Object;
            this._fields = UniqueFields;
        }
        
        public bool Evaluate(string field, object value, Transaction transaction, DataObject dataObject)
        {
            // Missing configuration, a null value or no object to read the fields from lets the
            // rule pass rather than fail.
            if (value == null || this._schema == null || this._object == null || this._fields.Length == 0 || dataObject == null)
                return true;   //Unique can only pass if we supply a schema, object, and fields
            else
            {
                Table table = new Table(this._schema, this._object);

                // SELECT COUNT(*) over the table, so the result is one row with one column.
                List<Select> selectParts = new List<Select>()
                {
                    new JalviLia.Data.Parts.Select( this._object, new JalviLia.Data.Parts.Field("*"), JalviLia.Data.Parts.Select.Operations.Count)
                };

                // The condition starts as field = value, and each listed field adds another AND
                // condition.
                ConditionGroup nonInsertedRecordsGroup = new ConditionGroup(ConditionGroup.ConditionTypes.And,
                    new WhereStatement(new Field(this._object, field), WhereStatement.Operations.Equal, value));

                foreach (var item in this._fields)
                {
                    // Each listed field is read from the object by reflection; a name with no
                    // matching property makes GetProperty return null, and GetValue then throws.
                    var itemValue = dataObject.GetType().GetProperty(item).GetValue(dataObject);

                    // Conditions is replaced with a copy plus the new condition; for example,
                    // fields {"CompanyID"} give field = value AND CompanyID = object.CompanyID.
                    nonInsertedRecordsGroup.Conditions = new List<ICondition>(nonInsertedRecordsGroup.Conditions)
                    {
                        new WhereStatement(new Field(this._object, item), WhereStatement.Operations.Equal, itemValue)
                    }.ToArray();
                }

                SelectQuery query = new SelectQuery(selectParts, table, nonInsertedRecordsGroup);
                var results = (List<Dictionary<string, object>>)query.Execute(transaction);

                // The count comes from the first column of the first row; if the provider returns
                // it as a type other than int, the as-cast gives null, count == 0 is false and the
                // rule fails.
                var count = results[0].First().Value as int?;

                if (count == 0)
                    return true;

                return false;
            }
        }
    }
}
