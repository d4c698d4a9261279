/*
 * Runs a query's command and copies every returned row into a dictionary keyed by column name, so
 * the results remain usable after the connection closes. Connections are handled the same way as
 * in DataExecution: borrowed from a Transaction and left open, or opened here and closed in
 * finally. Execute must run before GetResultSet, which throws until then.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using JalviLia.Data.DataEngine;
using JalviLia.Data.Query;

namespace JalviLia.Data.DataEngine
{
    public class ResultSet
    {
        private IQuery _query;
        private bool _hasExecuted = false;
        private Transaction _transaction;

        private List<Dictionary<string, object>> _results = new List<Dictionary<string, object>>();

        public ResultSet(IQuery Query, Transaction Transaction)
        {
            _query = Query;
            _transaction = Transaction;
        }

        // Note! Execute Before Using Results!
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

            DataTable dataTable = new DataTable();

            try
            {
                SqlDataReader reader = command.ExecuteReader();
                // DataTable.Load reads every row while the connection is still open. The
                // conversion to dictionaries below works only on the loaded table.
                dataTable.Load(reader);
            }
            finally
            {
                if (_transaction == null)
                {
                    command.Connection.Close();
                }
            }

            foreach (DataRow dataTableRow in dataTable.Rows)
            {
                Dictionary<string, object> result = new Dictionary<string, object>();

                foreach (DataColumn column in dataTable.Columns)
                {
                    // Database NULLs come through as DBNull.Value, not null.
                    result.Add(column.ColumnName, dataTableRow[column]);
                }

                _results.Add(result);
            }

            if (_results.Count == 0)
            {
                // A query that returns no rows still yields one row, whose only entry holds
                // DBNull.Value, so callers reading the first row never see an empty list.
                _results.Add(new Dictionary<string, object>() { { String.Empty, DBNull.Value } });
            }

            _hasExecuted = true;
        }

        public List<Dictionary<string, object>> GetResultSet()
        {
            if (!_hasExecuted)
            {
                throw new InvalidOperationException("The ResultSet has not executed yet.");
            }

            return _results;
        }
    }
}
