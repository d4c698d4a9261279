/*
 * Owns one open connection and one SQL transaction started on it; queries given this object run on
 * that connection. Commit or Rollback ends the transaction and disposes the object, after which
 * calling either one throws ObjectDisposedException. Dispose may also be called directly, for
 * example from a using block, and it closes the connection.
 */
using System;
using System.Data.SqlClient;

namespace JalviLia.Data
{
    public class Transaction : IDisposable
    {
        SqlConnection connection;
        SqlTransaction transaction;
        Guid identifier;
        bool disposed = false;

        public Action TaskToCompleteAfterCommit;

        public Transaction()
        {
            identifier = Guid.NewGuid();

            connection = DataEngine.Common.GetNewConnection();
            // The GUID without its dashes gives a unique 32-character transaction name.
            transaction = connection.BeginTransaction(identifier.ToString().Replace("-", String.Empty));
        }

        public SqlConnection Connection
        {
            get { return connection; }
        }

        public SqlTransaction SQLTransaction
        {
            get { return transaction; }
        }

        public void Commit()
        {
            if(disposed == true)
            {
                throw new ObjectDisposedException("Transaction");
            }

            transaction.Commit();

            // The callback runs only after a successful commit and before the connection is
            // closed.
            if(TaskToCompleteAfterCommit != null)
            {
                TaskToCompleteAfterCommit();
            }

            Dispose();
        }

        public void Rollback()
        {
            if(disposed == true)
            {
                throw new ObjectDisposedException("Transaction");
            }

            transaction.Rollback();

            Dispose();
        }

        public void Dispose()
        {
            // Errors while disposing or closing are swallowed, so Dispose can run more than once
            // and always marks the object as disposed.
            try
            {
                transaction.Dispose();
                connection.Close();
            }
            catch { }

            disposed = true;
        }
    }
}
