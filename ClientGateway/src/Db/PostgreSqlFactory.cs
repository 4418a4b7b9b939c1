/*
 * PostgreSQL implementation of IDbFactory using Npgsql; a stateless struct, so every copy behaves
 * the same.
 */
using Npgsql;
using System.Data.Common;

namespace ClientGateway.Db;

internal struct PostgreSqlFactory : IDbFactory
{
    /// <summary>
    /// Throws InvalidCastException if the connection is not an NpgsqlConnection.
    /// </summary>
    public readonly DbCommand CreateCommand(string command, DbConnection connection)
    {
        return new NpgsqlCommand(command, (NpgsqlConnection)connection);
    }

    public readonly DbConnection CreateConnection(string connectionString)
    {
        return new NpgsqlConnection(connectionString);
    }
}
