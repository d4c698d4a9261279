/*
 * Contract shared by all queries: build the command, or run it on a given transaction or, when
 * that is null, on a connection of its own.
 */
using System.Data.SqlClient;

namespace JalviLia.Data.Query
{
    public interface IQuery
    {
        System.Data.SqlClient.SqlCommand GetCommand();
        object Execute(Transaction transaction);
    }
}
