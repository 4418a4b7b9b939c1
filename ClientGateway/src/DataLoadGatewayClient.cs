/*
 * Runs a client that holds one SignalR WebSocket connection to a hub. It receives query tasks as
 * JSON strings through the "ExecuteQuery" handler, runs each against a configured data source and
 * sends the outcome back through the hub. A task goes from ExecuteQuery to ExecuteQueryDB, which
 * picks the data source by name, and then to ExecuteCommand. ExecuteCommand dispatches by source
 * type to an ADO.NET provider factory, a REST call with optional OAuth, or a Cosmos DB query.
 * Large results can be streamed through the hub's "Chunks" method before the final "QueryReturn"
 * reply. The connection is built in the constructor and shared by all handlers; Start must be
 * called to open it.
 */
using System.Data.Common;
using System.Data;
using System.IdentityModel.Tokens.Jwt;
using System.Net.Http.Headers;
using System.Security.Claims;
using System.Text;
using System.Text.Json;
using System.Text.RegularExpressions;
using Microsoft.AspNetCore.Http.Connections;
using Microsoft.AspNetCore.SignalR.Client;
using Microsoft.Azure.Cosmos;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using Microsoft.IdentityModel.Tokens;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using MelveRo.Model.DTO;
using MelveRo.Model.DTO.DataLoadDTO;
using MelveRo.Model.DTO.JsonConverters;
using ClientGateway.Db;

namespace ClientGateway
{
    /// <summary>
    /// Each instance owns one hub connection, and the constructor attaches every handler before
    /// Start opens it.
    /// </summary>
    public class DataLoadGatewayClient
    {
        /// <summary>
        /// Shared by the constructor, the event handlers, the query replies and
        /// SendDataTableChunks; every outgoing message goes through this one connection.
        /// </summary>
        private readonly HubConnection _connection;
        private readonly ILogger _logger;
        /// <summary>
        /// Supplies the hub URL, the JWT key, issuer, audience and client id, and the list of data
        /// sources that ExecuteQueryDB searches by name.
        /// </summary>
        private readonly DataLoadGatewayConfig _dlgConfig;
        private readonly HealthChecker _healthChecker;
        /// <summary>
        /// Sent on every connect as the ProtocolVersion request header.
        /// </summary>
        private const string PROTOCOL_VERSION = "250224.1938";

        public DataLoadGatewayClient(ILogger<DataLoadGatewayClient> logger, DataLoadGatewayConfig dlgConfig, HealthChecker healthChecker)
        {
            _logger = logger;
            _dlgConfig = dlgConfig;

            _connection = new HubConnectionBuilder()
                .WithUrl(new Uri(_dlgConfig.Url), options =>
                {
                    // The provider runs on each connection attempt, including automatic
                    // reconnects, so each attempt carries a newly built token valid for ten
                    // minutes from that moment.
                    options.AccessTokenProvider = () => Task.FromResult(BuildJWTToken());
                    // SignalR allows skipping the negotiate request only with the WebSockets
                    // transport, which is why the transport is pinned on the next line.
                    options.SkipNegotiation = true;
                    options.Transports = HttpTransportType.WebSockets;
                    options.Headers.Add("ProtocolVersion", PROTOCOL_VERSION);
                })
                .WithAutomaticReconnect(new RetryPolicy(logger))
                .AddMessagePackProtocol()
                .Build();

            // With both timeouts at one day, the client waits up to a day for the handshake and up
            // to a day without any server message before it treats the connection as lost.
            _connection.HandshakeTimeout = TimeSpan.FromDays(1);
            _connection.ServerTimeout = TimeSpan.FromDays(1);

            _connection.Closed += ConnectionClosed;
            _connection.Reconnecting += Reconnecting;
            _connection.Reconnected += Reconnected;
            // Registered before the connection starts so no incoming task is missed; the handler
            // receives the raw JSON string of the task.
            _connection.On<string>("ExecuteQuery", ExecuteQuery);
            _healthChecker = healthChecker;
            // The health checker gets the same connection object; its KeepAlive is called only
            // after Start opens the connection.
            _healthChecker.Initialize(_connection);
        }

        #region HANDLER METHODS

        /// <summary>
        /// Every task is answered by one "QueryReturn" call carrying the whole task with Status and
        /// SQLReturn filled in, whether it succeeded or failed; streamed results also go out
        /// earlier through SendDataTableChunks.
        /// </summary>
        private async Task ExecuteQuery(string message)
        {
            DataLoadGatewayTaskDTO? gateway = null;
            try
            {
                gateway = JsonConvert.DeserializeObject<DataLoadGatewayTaskDTO>(message);

                // A command can arrive wrapped as a JSON object with Command, IsMetadata and
                // Chunks entries, and unwrapping it overrides those three task fields. A missing
                // key or an unparsable value throws and is reported as an ERROR reply.
                if (gateway.SQLCommand.StartsWith("{\"Command\""))
                {
                    var commandDictinary = JsonConvert.DeserializeObject<Dictionary<string, string>>(gateway.SQLCommand);
                    gateway.SQLCommand = commandDictinary["Command"];
                    gateway.IsMetadata = bool.Parse(commandDictinary["IsMetadata"]);
                    gateway.Chunks = int.Parse(commandDictinary["Chunks"]);
                }

                // The message is logged only after GetCleanMessage has cut the password values out
                // of it.
                _logger.LogInformation(GetCleanMessage(message));

                // An ACK task is answered directly without touching any data source, echoing ACK
                // with Status OK.
                if (gateway.SQLCommand == "ACK")
                {
                    gateway.SQLReturn = "ACK";
                }
                else
                {
                    // ExecuteQueryDB fills SQLReturn on the same task object. It does this even
                    // when the data source name is unknown, and in that case the error text goes
                    // back with Status OK.
                    DataLoadGatewayTaskDTO gatewayReturn = await ExecuteQueryDB(gateway);
                    gateway.SQLReturn = gatewayReturn.SQLReturn;
                    _logger.LogInformation($"SQL executed with success! Return length: {gateway.SQLReturn.Length}");
                }

                gateway.Status = "OK";
                var gatewayJson1 = JsonConvert.SerializeObject(gateway);
                _logger.LogInformation($"Result serialized with success! Return length: {gatewayJson1.Length}");
                await _connection.InvokeAsync("QueryReturn", gatewayJson1);
                _logger.LogInformation("SQL result sent back");
            }
            catch (Exception ex)
            {
                _logger.LogError($"{ex} Original Message: {GetCleanMessage(message)}");
                // The error reply carries the task's own fields with the full exception text in
                // SQLReturn.
                gateway.Status = "ERROR";
                gateway.SQLReturn = ex.ToString();
                var gatewayJson2 = JsonConvert.SerializeObject(gateway);
                await _connection.InvokeAsync("QueryReturn", gatewayJson2);
                _logger.LogInformation("SQL error sent back");
            }
        }

        /// <summary>
        /// Removes passwords in two steps. The regex empties any value that follows an escaped
        /// Password\":\" key, which is how a nested REST command's password appears inside the
        /// SQLCommand string; it keeps the key and the closing escaped quote. Then everything
        /// between the DataSourcePassword key and the SQLCommand key is dropped.
        /// </summary>
        private string GetCleanMessage(string message)
        {
            //Avoid send Passwords do Log: those of a REST command sit JSON-escaped inside SQLCommand
            message = Regex.Replace(message, @"(Password\\"":\\"")(?:\\\\(?:\\\\|\\""|[^\\])|\\[^""\\]|[^\\])*(\\"")", "$1$2");
            // The first cut keeps the 21-character key plus one more character, the value's
            // opening quote. The second cut starts two characters before the SQLCommand key. For
            // "DataSourcePassword":"pw","SQLCommand":"x" this yields
            // "DataSourcePassword":"","SQLCommand":"x". The cut relies on SQLCommand coming after
            // DataSourcePassword.
            if (message.Contains("\"DataSourcePassword\":") && message.Contains("\"SQLCommand\":"))
                return message.Substring(0, message.IndexOf("\"DataSourcePassword\":") + 22)
                  + message.Substring(message.IndexOf("\"SQLCommand\":") - 2);
            return message;
        }


        /// <summary>
        /// Picks the first configured data source whose name equals the task's name exactly, case
        /// included.
        /// </summary>
        private async Task<DataLoadGatewayTaskDTO> ExecuteQueryDB(DataLoadGatewayTaskDTO gateway)
        {
            DataLoadGatewayDataSource? dataSource = null;
            foreach (var item in _dlgConfig.DataSources)
            {
                if (item.DataSourceName == gateway.DataSourceName)
                {
                    dataSource = item;
                    break;
                }
            }

            // An unknown name is not thrown. The message is put in SQLReturn and the task is
            // returned as is.
            if (dataSource == null)
            {
                var ex = $"Datasource Name '{gateway.DataSourceName}' not found!";
                _logger.LogError(ex);
                gateway.SQLReturn = ex;
                return gateway;
            }

            gateway.SQLReturn = await ExecuteCommand(dataSource, gateway);

            return gateway;
        }

        #endregion
        #region CONNECTION METHODS

        /// <summary>
        /// Rebuilds a connection string with the task's credentials in place of the configured
        /// ones. Each ';'-separated part with exactly one '=' is checked by its uppercased key:
        /// User Id, UID, Password and PWD get the new value, and other parts are copied. For
        /// "Server=db;User Id=x;Pwd=y" with user u and password p, the result is "Server=db;User
        /// Id=u;PWD=p".
        /// </summary>
        private string GetStringConnection(string stringConnection, string userId, string userPassword)
        {
            var result = string.Empty;
            foreach (var item in stringConnection.Split(';'))
            {
                var values = item.Split('=');
                // Parts with no '=' or with '=' inside the value are copied unchanged. Keys are
                // matched without trimming, so " User Id" with a leading space is copied as it
                // stands.
                if (values.Length == 2)
                {
                    switch (values[0].ToUpper())
                    {
                        case "USER ID":
                            result += "User Id=" + userId + ";";
                            break;
                        case "UID":
                            result += "UID=" + userId + ";";
                            break;
                        case "PASSWORD":
                            result += "Password=" + userPassword + ";";
                            break;
                        case "PWD":
                            result += "PWD=" + userPassword + ";";
                            break;
                        default:
                            result += item + ";";
                            break;
                    }
                }
                else
                {
                    result += item + ";";
                }
            }
            // Every part was appended with a trailing ';', so the last one is removed. An input
            // ending in ';' therefore keeps exactly one, and an empty input gives an empty string.
            return result.Remove(result.Length - 1);
        }


        /// <summary>
        /// Dispatches on the uppercased data source type, so the configured value is
        /// case-insensitive. Five relational types share ExecuteCommandCommon through a provider
        /// factory, while DATALOADREST uses only the task.
        /// </summary>
        private async Task<string> ExecuteCommand(DataLoadGatewayDataSource dataSource, DataLoadGatewayTaskDTO gatewayTask)
        {
            if (dataSource.DataSourceType.ToUpper() == "SQLSERVER")
            {
                return await ExecuteCommandCommon(new SqlServerFactory(), dataSource, gatewayTask);
            }
            else if (dataSource.DataSourceType.ToUpper() == "ORACLE")
            {
                return await ExecuteCommandCommon(new OracleFactory(), dataSource, gatewayTask);
            }
            else if (dataSource.DataSourceType.ToUpper() == "ODBC")
            {
                return await ExecuteCommandCommon(new OdbcFactory(), dataSource, gatewayTask);
            }
            else if (dataSource.DataSourceType.ToUpper() == "POSTGRESQL")
            {
                return await ExecuteCommandCommon(new PostgreSqlFactory(), dataSource, gatewayTask);
            }
            else if (dataSource.DataSourceType.ToUpper() == "MYSQL")
            {
                return await ExecuteCommandCommon(new MySqlFactory(), dataSource, gatewayTask);
            }
            else if (dataSource.DataSourceType.ToUpper() == "DATALOADREST")
            {
                return await ExecuteCommandDataLoadRest(gatewayTask);
            }
            else if (dataSource.DataSourceType.ToUpper() == "COSMOSDB")
            {
                return await ExecuteCommandCosmosDb(dataSource, gatewayTask);
            }

            // An unknown type throws, and ExecuteQuery turns that into an ERROR reply.
            string message = $"Datasource Type '{dataSource.DataSourceType.ToUpper()}' not found!";
            _logger.LogError(message);
            throw new Exception(message);
        }


        /// <summary>
        /// Opens a connection with the task's credentials. It then either runs a non-query and
        /// returns the affected row count as text, or reads rows and returns them as JSON through
        /// ExecuteCommandReader.
        /// </summary>
        private async Task<string> ExecuteCommandCommon(IDbFactory dbFactory, DataLoadGatewayDataSource dataSource, DataLoadGatewayTaskDTO gatewayTask)
        {
            string stringConnection = GetStringConnection(dataSource.StringConnection, gatewayTask.DataSourceUser, gatewayTask.DataSourcePassword);

            using (var connection = dbFactory.CreateConnection(stringConnection))
            {
                try
                {
                    await connection.OpenAsync();
                    using (var command = dbFactory.CreateCommand(gatewayTask.SQLCommand, connection))
                    {
                        // Zero removes the ADO.NET command time limit, so the command waits until
                        // the database finishes.
                        command.CommandTimeout = 0;

                        if (gatewayTask.SendCommand)
                        {
                            var commandReturn = await command.ExecuteNonQueryAsync();
                            // If SQLReturn already holds an integer, the new count is added to it:
                            // SQLReturn "5" and three affected rows give "8". Otherwise, including
                            // a null SQLReturn, only the new count is returned.
                            return int.TryParse(gatewayTask.SQLReturn, out int sqlReturnInt) ? (sqlReturnInt + commandReturn).ToString() : commandReturn.ToString();
                        }
                        else
                        {
                            // The connection stays open while ExecuteCommandReader streams chunks,
                            // and CloseConnection closes it when the reader is disposed after that
                            // method returns.
                            using (var reader = await command.ExecuteReaderAsync(CommandBehavior.CloseConnection))
                            {
                                return await ExecuteCommandReader(gatewayTask, reader);
                            }
                        }
                    }
                }
                catch
                {
                    // Closes an opened connection before rethrowing, so the failure reaches
                    // ExecuteQuery's ERROR reply.
                    if (connection != null && connection.State == ConnectionState.Open)
                    {
                        connection.Close();
                    }
                    throw;
                }
            }
        }


        /// <summary>
        /// Runs a REST call described by the JSON in SQLCommand and returns that same description
        /// serialized again, now holding the response body and status code. Cookies are disabled,
        /// and a missing Timeout means no time limit.
        /// </summary>
        private async Task<string> ExecuteCommandDataLoadRest(DataLoadGatewayTaskDTO gatewayTask)
        {
            using (var httpClientHandler = new HttpClientHandler() { UseCookies = false })
            {
                using (HttpClient httpClient = new HttpClient(httpClientHandler))
                {
                    var dlRest = JsonConvert.DeserializeObject<DataLoadRestDTO>(gatewayTask.SQLCommand);
                    dlRest.FixData();
                    httpClient.Timeout = dlRest.Timeout.HasValue ? TimeSpan.FromSeconds(dlRest.Timeout.Value) : Timeout.InfiniteTimeSpan;

                    // AuthenticateType is compared exactly, so only uppercase BASIC and OAUTH
                    // choose a scheme; any other value sends no Authorization header.
                    if (dlRest.AuthenticateType == "BASIC")
                    {
                        httpClient.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Basic", Convert.ToBase64String(Encoding.ASCII.GetBytes($"{dlRest.UserName}:{dlRest.Password}")));
                    }
                    else if (dlRest.AuthenticateType == "OAUTH")
                    {
                        // The two OAuth steps must run in this order. The grant code from the
                        // authorization endpoint is exchanged for an access token, and the token
                        // then replaces the {{oAuthAccessToken}} placeholder in the body, header
                        // text and URL.
                        var grantCode = await OAuthGetAutorization(dlRest);
                        var token = await OAuthGetToken(dlRest, grantCode);

                        dlRest.Body = dlRest.Body.Replace("{{oAuthAccessToken}}", token);
                        dlRest.Header = dlRest.Header.Replace("{{oAuthAccessToken}}", token);
                        dlRest.Url = dlRest.Url.Replace("{{oAuthAccessToken}}", token);
                        dlRest.FixData();
                    }

                    if (dlRest.HeaderDictionary != null)
                        foreach (var item in dlRest.HeaderDictionary)
                            httpClient.DefaultRequestHeaders.Add(item.Key, item.Value);

                    HttpResponseMessage response;
                    // Any method other than exactly POST is sent as a GET without a body.
                    if (dlRest.RequestMethod == "POST")
                        response = await httpClient.PostAsync(new Uri(dlRest.Url), new StringContent(dlRest.Body, dlRest.HeaderCharset, dlRest.HeaderContentType));
                    else
                        response = await httpClient.GetAsync(new Uri(dlRest.Url));

                    // The response is stored whatever its HTTP status, so a failed status raises
                    // no exception here.
                    dlRest.Response = await response.Content.ReadAsStringAsync();
                    dlRest.StatusCode = response.StatusCode.ToString();

                    // The three charset fields are cleared before serialization, so the returned
                    // JSON carries them as null.
                    dlRest.HeaderCharset = null;
                    dlRest.OAuthAuthRequestHeaderCharset = null;
                    dlRest.OAuthTokenRequestHeaderCharset = null;

                    return JsonConvert.SerializeObject(dlRest);
                }
            }
        }


        #endregion
        #region MAIN (HUBCONNECTION) METHODS

        /// <summary>
        /// With an error this handler only logs and returns, leaving the connection closed. Without
        /// an error it waits and starts the connection again. Random.Next(0, 5) yields 0 to 4, so
        /// the delay is 0, 1000, 2000, 3000 or 4000 ms.
        /// </summary>
        private async Task ConnectionClosed(Exception error)
        {
            try
            {
                _logger.LogInformation("Connection closed!");
                if (error != null)
                {
                    _logger.LogError(error.ToString());
                    return;
                }

                await Task.Delay(new Random().Next(0, 5) * 1000);
                await _connection.StartAsync();
            }
            catch (Exception ex)
            {
                _logger.LogError(ex.ToString());
                // A failed restart is logged and rethrown, and no further restart is attempted
                // here.
                throw;
            }
        }

        /// <summary>
        /// Reconnecting and Reconnected only log and then hold the handler for the same random 0 to
        /// 4 second delay; the attempts themselves follow the RetryPolicy given to the builder.
        /// </summary>
        private async Task Reconnecting(Exception error)
        {
            _logger.LogInformation("Reconnecting! Error: " + error.ToString());
            await Task.Delay(new Random().Next(0, 5) * 1000);
        }

        private async Task Reconnected(string connectionId)
        {
            _logger.LogInformation($"Reconnected! connectionId: {connectionId}");
            await Task.Delay(new Random().Next(0, 5) * 1000);
        }

        /// <summary>
        /// Opens the shared connection and then starts the health checker's KeepAlive. A failed
        /// start is logged and rethrown to the caller, and KeepAlive is not reached.
        /// </summary>
        public async Task Start()
        {
            try
            {
                await _connection.StartAsync();
                _logger.LogInformation("Connection started!");
                _healthChecker.KeepAlive();
            }
            catch (Exception ex)
            {
                _logger.LogError(ex.ToString());
                throw;
            }
        }

        /// <summary>
        /// Stops the shared connection; the handlers attached in the constructor stay attached.
        /// </summary>
        public async Task Stop()
        {
            await _connection.StopAsync();
            _logger.LogInformation("Connection Stoped!");
        }

        #endregion

        /// <summary>
        /// Builds the token sent on each connect. It is signed with HMAC-SHA256 using the UTF-8
        /// bytes of the configured key and carries the configured issuer and audience. The client
        /// id is its only Name claim, it has no not-before time, and it expires ten minutes after
        /// creation.
        /// </summary>
        private string BuildJWTToken()
        {
            var securityKey = new SymmetricSecurityKey(Encoding.UTF8.GetBytes(_dlgConfig.Key));
            var credentials = new SigningCredentials(securityKey, SecurityAlgorithms.HmacSha256);

            var issuer = _dlgConfig.Issuer;
            var audience = _dlgConfig.Audience;
            var expires = DateTime.UtcNow.AddMinutes(Convert.ToDouble(10));
            var claims = new[]
            {
              new Claim(ClaimTypes.Name, _dlgConfig.ClientId)
            };

            var token = new JwtSecurityToken(issuer, audience, claims, null, expires, credentials);

            var tokenHandler = new JwtSecurityTokenHandler();
            return tokenHandler.WriteToken(token);
        }

        /// <summary>
        /// Calls the OAuth authorization endpoint and takes the value of the code parameter from
        /// the response. A JSON response is parsed through its redirect_uri field; any other body
        /// is parsed raw, with '}' and '"' removed. Returns an empty string when no code pair is
        /// found.
        /// </summary>
        private async Task<string> OAuthGetAutorization(DataLoadRestDTO dlRest)
        {
            using (var httpClientHandler = new HttpClientHandler() { UseCookies = false })
            {
                using (HttpClient httpClient = new HttpClient(httpClientHandler))
                {
                    httpClient.Timeout = dlRest.OAuthTimeout.HasValue ? TimeSpan.FromSeconds(dlRest.OAuthTimeout.Value) : Timeout.InfiniteTimeSpan;

                    if (dlRest.OAuthAuthRequestAuthenticateType == "BASIC")
                    {
                        httpClient.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Basic", Convert.ToBase64String(Encoding.ASCII.GetBytes($"{dlRest.OAuthAuthRequestUserName}:{dlRest.OAuthAuthRequestPassword}")));
                    }

                    foreach (var item in dlRest.OAuthAuthRequestHeaderDictionary)
                        httpClient.DefaultRequestHeaders.Add(item.Key, item.Value);

                    HttpResponseMessage response;
                    if (dlRest.OAuthAuthRequestMethod == "POST")
                        response = await httpClient.PostAsync(new Uri(dlRest.OAuthAuthEndpoint), new StringContent(dlRest.OAuthAuthRequestBody, dlRest.OAuthAuthRequestHeaderCharset, dlRest.OAuthAuthRequestHeaderContentType));
                    else
                        response = await httpClient.GetAsync(new Uri(dlRest.OAuthAuthEndpoint));

                    var result = await response.Content.ReadAsStringAsync();
                    if (response.Content.Headers.ContentType.MediaType.ToLower() == "application/json")
                    {
                        dynamic jsonResult = JsonConvert.DeserializeObject(result);
                        result = jsonResult.redirect_uri;
                        if (result.IndexOf("?") != 0)
                            result = result.Substring(result.IndexOf("?") + 1, result.Length - result.IndexOf("?") - 1);

                        foreach (var item in result.Split('&'))
                        {
                            var values = item.Split('=');
                            // The key is compared case-insensitively, and the first code pair
                            // wins.
                            if (values.Length == 2 && values[0].ToLower() == "code")
                                return values[1];
                        }
                    }
                    else
                    {
                        if (result.IndexOf("?") != 0)
                            result = result.Substring(result.IndexOf("?") + 1, result.Length - result.IndexOf("?") - 1);
                        // Removing braces and quotes turns a tail such as code=abc"} into
                        // code=abc, so abc is returned.
                        result = result.Replace("}", "").Replace("\"", "");

                        foreach (var item in result.Split('&'))
                        {
                            var values = item.Split('=');
                            if (values.Length == 2 && values[0].ToLower() == "code")
                                return values[1];
                        }
                    }
                }
            }

            return string.Empty;
        }

        /// <summary>
        /// Exchanges the grant code for an access token. Only a POST carries the code, placed into
        /// the body's {{oAuthGrantCode}} placeholder; a GET goes to the endpoint unchanged. The
        /// token is read from the access_token field of a JSON response, and any other content type
        /// returns an empty string.
        /// </summary>
        private async Task<string> OAuthGetToken(DataLoadRestDTO dlRest, string grantCode)
        {
            using (var httpClientHandler = new HttpClientHandler() { UseCookies = false })
            {
                using (HttpClient httpClient = new HttpClient(httpClientHandler))
                {
                    httpClient.Timeout = dlRest.OAuthTokenTimeout.HasValue ? TimeSpan.FromSeconds(dlRest.OAuthTokenTimeout.Value) : Timeout.InfiniteTimeSpan;

                    if (dlRest.OAuthTokenRequestAuthenticateType == "BASIC")
                    {
                        httpClient.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Basic", System.Convert.ToBase64String(Encoding.ASCII.GetBytes($"{dlRest.OAuthTokenRequestUserName}:{dlRest.OAuthTokenRequestPassword}")));
                    }

                    if (dlRest.OAuthTokenRequestHeaderDictionary != null)
                        foreach (var item in dlRest.OAuthTokenRequestHeaderDictionary)
                            httpClient.DefaultRequestHeaders.Add(item.Key, item.Value);

                    HttpResponseMessage response;
                    if (dlRest.OAuthTokenRequestMethod == "POST")
                        response = await httpClient.PostAsync(new Uri(dlRest.OAuthTokenEndpoint), new StringContent(dlRest.OAuthTokenRequestBody.Replace("{{oAuthGrantCode}}", grantCode), dlRest.OAuthTokenRequestHeaderCharset, dlRest.OAuthTokenRequestHeaderContentType));
                    else
                        response = await httpClient.GetAsync(new Uri(dlRest.OAuthTokenEndpoint));

                    var result = await response.Content.ReadAsStringAsync();
                    if (response.Content.Headers.ContentType.MediaType.ToLower() == "application/json")
                    {
                        dynamic jsonResult = JsonConvert.DeserializeObject(result);
                        return jsonResult.access_token;
                    }
                }
            }

            return string.Empty;
        }

        /// <summary>
        /// Turns the reader's rows into JSON in one of three modes chosen by IsMetadata and Chunks.
        /// The serializer options come from the ClientGateway extension with the
        /// ForceColumnTypeAsString flag.
        /// </summary>
        private async Task<string> ExecuteCommandReader(DataLoadGatewayTaskDTO gatewayTask, IDataReader reader)
        {
            var jsonSettings = new JsonSerializerOptions().ClientGateway(gatewayTask.ForceColumnTypeAsString);
            // Metadata mode returns a table typed from the reader's schema and filled with at most
            // Chunks rows; a Chunks of zero returns only the columns.
            if (gatewayTask.IsMetadata)
            {
                var dataTable = CreateMetadata(reader);

                int count = 0;
                var values = new object[reader.FieldCount];
                while (reader.Read() && count < gatewayTask.Chunks)
                {
                    reader.GetValues(values);
                    dataTable.LoadDataRow(values, LoadOption.Upsert);
                    count++;
                }

                return System.Text.Json.JsonSerializer.Serialize(dataTable, jsonSettings);
            }
            else if (gatewayTask.Chunks == 0)
            {
                // With no chunk size, the whole result is loaded at once, and DataTable.Load takes
                // the column types from the reader instead of GetTypeFromName.
                var dataTable = new DataTable();
                dataTable.Load(reader);
                return System.Text.Json.JsonSerializer.Serialize(dataTable, jsonSettings);
            }
            else
            {
                // Streaming mode: rows are collected into one reused table and sent through the
                // hub every Chunks rows.
                var dataTable = CreateMetadata(reader);
                var fieldCount = reader.FieldCount;
                var count = 0;
                var values = new object[fieldCount];
                // Flags the first chunk as carrying metadata. SendDataTableChunks clears the flag
                // after each send, so only the first chunk goes out with IsMetadata true.
                gatewayTask.IsMetadata = true;

                while (reader.Read())
                {
                    reader.GetValues(values);
                    dataTable.LoadDataRow(values, LoadOption.Upsert);
                    count++;
                    if (count == gatewayTask.Chunks)
                    {
                        var send = await SendDataTableChunks(gatewayTask, dataTable, jsonSettings);
                        // count restarts only after SendDataTableChunks reports that it sent a
                        // non-empty table.
                        if (send)
                            count = 0;
                    }
                }
                // Sends the remaining rows. With Chunks 100 and 250 rows, chunks of 100, 100 and
                // 50 are sent, and the table is left empty.
                await SendDataTableChunks(gatewayTask, dataTable, jsonSettings);

                // The last send cleared the rows, so the returned JSON holds the columns with no
                // rows.
                return System.Text.Json.JsonSerializer.Serialize(dataTable, jsonSettings);
            }
        }



        /// <summary>
        /// Runs the SQL text as a Cosmos DB query against the database and container named in the
        /// data source's Configuration. Each document has its nested values turned into JSON
        /// strings. Each batch becomes a DataTable through a Newtonsoft round trip before
        /// System.Text.Json serializes it.
        /// </summary>
        private async Task<string> ExecuteCommandCosmosDb(DataLoadGatewayDataSource dataSource, DataLoadGatewayTaskDTO gatewayTask)
        {
            var jsonSettings = new JsonSerializerOptions().ClientGateway(gatewayTask.ForceColumnTypeAsString);

            using CosmosClient cosmosClient = new CosmosClient(dataSource.StringConnection);
            Database database = cosmosClient.GetDatabase(dataSource.Configuration["Database"]);
            Container container = database.GetContainer(dataSource.Configuration["Container"]);

            var loadedObjects = new List<object>();

            using (FeedIterator<JObject> feedIterator = container.GetItemQueryIterator<JObject>(gatewayTask.SQLCommand))
            {
                if (gatewayTask.IsMetadata)
                {
                    // Metadata mode reads pages until Chunks documents are collected and returns
                    // only those; with Chunks of zero no page is read.
                    while (feedIterator.HasMoreResults && loadedObjects.Count < gatewayTask.Chunks)
                    {
                        FeedResponse<JObject> response = await feedIterator.ReadNextAsync();
                        foreach (var deserializedJson in response)
                        {
                            StringifyJsonNestedData(deserializedJson);
                            loadedObjects.Add(deserializedJson);
                            // Stopping inside a page keeps no more than Chunks documents.
                            if (loadedObjects.Count >= gatewayTask.Chunks) break;
                        }
                    }

                    var resultObjects = Newtonsoft.Json.JsonConvert.DeserializeObject<DataTable>(Newtonsoft.Json.JsonConvert.SerializeObject(loadedObjects));
                    return System.Text.Json.JsonSerializer.Serialize(resultObjects, jsonSettings);

                }
                else
                {
                    // A chunk size of zero or less removes the batch limit, so all documents go
                    // out in the final send.
                    if (gatewayTask.Chunks <= 0) gatewayTask.Chunks = int.MaxValue;
                    // As in the reader path, only the first batch sent is flagged as metadata.
                    gatewayTask.IsMetadata = true;
                    while (feedIterator.HasMoreResults)
                    {
                        FeedResponse<JObject> response = await feedIterator.ReadNextAsync();
                        foreach (var deserializedJson in response)
                        {
                            StringifyJsonNestedData(deserializedJson);
                            loadedObjects.Add(deserializedJson);
                            if (loadedObjects.Count >= gatewayTask.Chunks)
                            {
                                var resultObjects = Newtonsoft.Json.JsonConvert.DeserializeObject<DataTable>(Newtonsoft.Json.JsonConvert.SerializeObject(loadedObjects));
                                await SendDataTableChunks(gatewayTask, resultObjects, jsonSettings);
                                // SendDataTableChunks cleared only the DataTable built from this
                                // batch, so the source list is emptied here to start the next
                                // batch.
                                loadedObjects.Clear();
                            }
                        }
                    }
                    var resultObjects2 = Newtonsoft.Json.JsonConvert.DeserializeObject<DataTable>(Newtonsoft.Json.JsonConvert.SerializeObject(loadedObjects));
                    await SendDataTableChunks(gatewayTask, resultObjects2, jsonSettings);
                    // If the final batch was sent its rows were cleared, so the returned JSON
                    // holds the columns with no rows.
                    return System.Text.Json.JsonSerializer.Serialize(resultObjects2, jsonSettings);
                }
            }
        }



        /// <summary>
        /// Builds an empty table with one column per reader field, named as in the result and typed
        /// by GetTypeFromName, which LoadDataRow then fills.
        /// </summary>
        private DataTable CreateMetadata(IDataReader reader)
        {
            var dataTable = new DataTable();
            for (int i = 0; i < reader.FieldCount; i++)
            {
                string columnName = reader.GetName(i);
                string typeName = reader.GetDataTypeName(i);

                Type columnType = GetTypeFromName(typeName);

                dataTable.Columns.Add(new DataColumn(columnName, columnType));
            }
            return dataTable;
        }

        /// <summary>
        /// Maps a provider's type name to a CLR type. A name that Type.GetType resolves, ignoring
        /// case, is used directly. Otherwise a few SQL names map by exact lowercase match, with
        /// smallint mapped to Int32 and float to decimal. Any other name, such as nvarchar or an
        /// uppercase INT, becomes string.
        /// </summary>
        private Type GetTypeFromName(string typeName)
        {
            var type = Type.GetType(typeName, false, true);
            if (type != null)
                return type;

            if (typeName == "int") return typeof(Int32);
            if (typeName == "smallint") return typeof(Int32);
            if (typeName == "bigint") return typeof(Int64);
            if (typeName == "datetime") return typeof(DateTime);
            if (typeName == "datetime2") return typeof(DateTime);
            if (typeName == "bit") return typeof(bool);
            if (typeName == "decimal") return typeof(decimal);
            if (typeName == "float") return typeof(decimal);
            return typeof(string);
        }

        /// <summary>
        /// Sends one batch through the hub's Chunks method as the whole task JSON, with the batch
        /// in SQLReturn. Returns false without sending when the table has no rows.
        /// </summary>
        private async Task<bool> SendDataTableChunks(DataLoadGatewayTaskDTO gatewayTask, DataTable table, JsonSerializerOptions jsonOptions)
        {
            if (table.Rows.Count == 0) return false;

            //Set result at SQLReturn
            gatewayTask.SQLReturn = System.Text.Json.JsonSerializer.Serialize(table, jsonOptions);

            //send chunks to ClientConnection
            await _connection.InvokeAsync("Chunks", JsonConvert.SerializeObject(gatewayTask));

            //clear table data
            gatewayTask.IsMetadata = false;
            // Only the rows are removed and the columns stay, so the caller can refill the same
            // table for the next batch.
            table.Rows.Clear();

            return true;
        }

        /// <summary>
        /// Replaces each value whose token type name does not end in JValue, such as an object or
        /// array, with a string holding its JSON. For example, {"a":1,"b":{"c":2}} keeps a as 1,
        /// and b becomes the string {"c":2}.
        /// </summary>
        private void StringifyJsonNestedData(JObject deserializedJson)
        {
            foreach (var item in deserializedJson)
                if (!item.Value.GetType().ToString().EndsWith("JValue"))
                    deserializedJson[item.Key] = new JValue(JsonConvert.SerializeObject(item.Value));

        }
    }
}
