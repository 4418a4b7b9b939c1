/*
 * ODBC implementation of IDbFactory; a stateless struct, so every copy behaves the same.
 */
using System.Data.Common;
using System.Data.Odbc;

namespace ClientGateway.Db;

internal struct OdbcFactory : IDbFactory
{
    /// <summary>
    /// Throws InvalidCastException if the connection is not an OdbcConnection.
    /// </summary>
    public readonly DbCommand CreateCommand(string command, DbConnection connection)
    {
        return new OdbcCommand(command, (OdbcConnection)connection);
    }

    public readonly DbConnection CreateConnection(string connectionString)
    {
        return new OdbcConnection(connectionString);
    }
}
