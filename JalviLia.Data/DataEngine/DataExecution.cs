/*
 * Runs a non-query command (insert, update, delete) built by an IQuery. With a Transaction, it
 * borrows that transaction's open connection and leaves it open for later commands. Without one,
 * it opens its own connection and closes it in finally, whether or not the command throws.
 */
using System.Data.SqlClient;
using JalviLia.Data.DataEngine;
using JalviLia.Data.Query;

namespace JalviLia.Data.DataEngine
{
    public class DataExecution
    {
        private IQuery _query;
        private Transaction _transaction;

        public DataExecution(IQuery QueryToExecute, Transaction Transaction)
        {
            _query = QueryToExecute;
            _transaction = Transaction;
        }

        public void Execute()
        {
            SqlCommand command = _query.GetCommand();

            if (_transaction != null)
            {
                command.Connection = _transaction.Connection;
                command.Transaction = _transaction.SQLTransaction;
            }
            else
            {
                command.Connection = Common.GetNewConnection();
            }

            try
            {
                command.ExecuteNonQuery();
            }
            finally
            {
                if(_transaction == null)
                {
                    command.Connection.Close();
                }
            }
        }
    }
}
