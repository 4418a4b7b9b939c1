/*
 * SQL Server implementation of IDbFactory; a stateless struct, so every copy behaves the same.
 */
using Microsoft.Data.SqlClient;
using System.Data.Common;

namespace ClientGateway.Db;

internal struct SqlServerFactory : IDbFactory
{
    /// <summary>
    /// Throws InvalidCastException if the connection is not a SqlConnection.
    /// </summary>
    public readonly DbCommand CreateCommand(string command, DbConnection connection)
    {
        return new SqlCommand(command, (SqlConnection)connection);
    }

    public readonly DbConnection CreateConnection(string connectionString)
    {
        return new SqlConnection(connectionString);
    }
}
