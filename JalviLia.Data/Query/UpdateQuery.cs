/*
 * Builds a parameterised UPDATE for one table, with each field set from a parameter named after
 * its FieldName. An optional condition follows, with its values written into the SQL text. The
 * query runs through DataExecution and returns true once the command completes.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using JalviLia.Data.Parts;
using JalviLia.Data.Condition;

namespace JalviLia.Data.Query
{
    public class UpdateQuery : IQuery
    {
        private Table _table;
        private Dictionary<Field, object> _values;

        private ICondition _whereCondition;

        public UpdateQuery(Table Table, Dictionary<Field, object> Values, ICondition WhereCondition = null)
        {
            _table = Table;
            _values = Values;

            _whereCondition = WhereCondition;
        }

        public SqlCommand GetCommand()
        {
            SqlCommand command = new SqlCommand();

            string query = "UPDATE " + _table.ToString() + " SET ";

            string seperator = "";
            foreach (KeyValuePair<Field, object> entry in _values)
            {
                // Each entry becomes "[T].[F]=@F", so FieldName must differ across keys. A null
                // value is sent as DBNull.Value.
                query += seperator + entry.Key.ToString() + "=" + "@" + entry.Key.FieldName;

                seperator = ", ";

                command.Parameters.AddWithValue("@" + entry.Key.FieldName, (entry.Value != null ? entry.Value : DBNull.Value));
            }

            // Without a condition, the SET applies to every row of the table.
            if (_whereCondition != null)
            {
                query += " WHERE " + _whereCondition.Evaluate();
            }

            command.CommandText = query;

            return command;
        }

        public object Execute(Transaction transaction)
        {
            DataEngine.DataExecution executer = new DataEngine.DataExecution(this, transaction);
            executer.Execute();

            return true;
        }
    }
}
