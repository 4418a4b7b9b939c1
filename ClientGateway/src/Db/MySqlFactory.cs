/*
 * MySQL implementation of IDbFactory; a stateless struct, so every copy behaves the same.
 */
using MySql.Data.MySqlClient;
using System.Data.Common;

namespace ClientGateway.Db;

internal struct MySqlFactory : IDbFactory
{
    /// <summary>
    /// Throws InvalidCastException if the connection is not a MySqlConnection.
    /// </summary>
    public readonly DbCommand CreateCommand(string command, DbConnection connection)
    {
        return new MySqlCommand(command, (MySqlConnection)connection);
    }

    public readonly DbConnection CreateConnection(string connectionString)
    {
        return new MySqlConnection(connectionString);
    }
}
