/*
 * Each call builds a SqlConnection from the stored connection string resource and opens it. The
 * caller owns the connection and must close it.
 */
using System.Data.SqlClient;

namespace JalviLia.Data.DataEngine
{
    public static class Common
    {
        /// <returns>A new, opened connection based on the stored connection string resource</returns>
        public static SqlConnection GetNewConnection()
        {
            SqlConnection newConnection = new SqlConnection(JalviLia.Data.Properties.Resources.LocalConnectionString);
            newConnection.Open();

            return newConnection;
        }
    }
}
