/*
 * Abstracts creating a provider's connection and a command bound to it.
 */
using System.Data.Common;

namespace ClientGateway.Db;

internal interface IDbFactory
{
    DbConnection CreateConnection(string connectionString);
    DbCommand CreateCommand(string command, DbConnection connection);
}
