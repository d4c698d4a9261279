/*
 * Builds a parameterised INSERT for one table from a map of fields to values, then runs it through
 * DataExecution. The column list comes from each field's text. The VALUES list holds one parameter
 * per field, named after its FieldName.
 */
using System.Collections.Generic;
using System.Data.SqlClient;
using JalviLia.Data.Parts;

namespace JalviLia.Data.Query
{
    public class InsertQuery : IQuery
    {
        private Table _table;
        private Dictionary<Field, object> _values;

        /// <summary>
        /// Insert into the database
        /// </summary>
        /// <param name="Table">Table to insert to</param>
        /// <param name="Values">The values to be inserted, with the Dictionary key being the field and the value the data for that field</param>
        public InsertQuery(Table Table, Dictionary<Field, object> Values)
        {
            _table = Table;
            _values = Values;
        }

        public SqlCommand GetCommand()
        {
            SqlCommand command = new SqlCommand();

            string query = $"INSERT INTO {_table.ToString()} (";

            string seperator = "";
            foreach (Field field in _values.Keys)
            {
                query += seperator + field.ToString();

                seperator = ", ";
            }
            query += ") VALUES (";
            seperator = "";
            // Enumerating the unchanged dictionary a second time yields the same order as the
            // column loop, so each parameter lines up with its column.
            foreach (KeyValuePair<Field, object> entry in _values)
            {
                query += seperator + "@" + entry.Key.FieldName;

                seperator = ", ";

                // A null value is sent as DBNull.Value, which writes SQL NULL. FieldName must
                // differ across keys, since it alone names each parameter.
                command.Parameters.AddWithValue("@" + entry.Key.FieldName, (entry.Value != null ? entry.Value : System.DBNull.Value));
            }
            query += ")";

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
