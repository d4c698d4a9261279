/*
 * Builds and runs a DELETE against one table, with an optional condition appended after WHERE. The
 * condition writes its values into the SQL text, so the command carries no parameters.
 */
using System.Linq;
using System.Data.SqlClient;
using JalviLia.Data.Parts;
using JalviLia.Data.Condition;

namespace JalviLia.Data.Query
{
    public class DeleteQuery : IQuery
    {
        private Table _table;
        private ICondition _whereCondition;

        public DeleteQuery()
        {
            _table = null;
            _whereCondition = null;
        }

        /// <summary>
        /// The Query itself
        /// </summary>
        /// <param name="table">The table from which to delete from</param>
        /// <param name="whereCondition">The condition on which the delete should occur</param>
        public DeleteQuery(Table table, ICondition whereCondition = null)
        {
            _table = table;
            _whereCondition = whereCondition;
        }

        public SqlCommand GetCommand()
        {
            var query = $"DELETE FROM {_table.ToString()}";

            // Without a condition no WHERE clause is written, and the statement removes every row
            // of the table.
            if (_whereCondition != null)
            {
                query += $" WHERE {_whereCondition.Evaluate()}";
            }

            return new SqlCommand(query);
        }

        public object Execute(Transaction transaction)
        {
            DataEngine.DataExecution executer = new DataEngine.DataExecution(this, transaction);
            executer.Execute();

            // Returns true whenever execution did not throw; the number of rows removed is not
            // reported.
            return true;
        }
    }
}
