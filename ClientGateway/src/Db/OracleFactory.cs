/*
 * Oracle implementation of IDbFactory using the managed data access client; a stateless struct, so
 * every copy behaves the same.
 */
using Oracle.ManagedDataAccess.Client;
using System.Data.Common;

namespace ClientGateway.Db;

internal struct OracleFactory : IDbFactory
{
    /// <summary>
    /// Throws InvalidCastException if the connection is not an OracleConnection.
    /// </summary>
    public readonly DbCommand CreateCommand(string command, DbConnection connection)
    {
        return new OracleCommand(command, (OracleConnection)connection);
    }

    public readonly DbConnection CreateConnection(string connectionString)
    {
        return new OracleConnection(connectionString);
    }
}
