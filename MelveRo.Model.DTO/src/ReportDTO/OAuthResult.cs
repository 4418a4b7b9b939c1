using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace MelveRo.Model.DTO.ReportDTO
{
    /// <summary>
    /// Classe com resultado da autenticação no serviço OAuth do Azure-AD
    /// Azure-AD retorna um único objeto para os dois tipo de autenticação abaixo:
    ///  - client-credentials -> autenticação de AppService x AppService (Server-to-Server)
    ///  - password -> autenticação de usuario (delegando permissão)
    /// 
    /// a diferença que no primeiro caso o resultado retorna campo "Scope" e no outro "RefreshToken"
    /// 
    /// Estes campos não retornam do json, portante criamos uma classe apenas
    /// </summary>
    public class OAuthResult
    {
        #region Success - campos retornados do OAuth
        //---------------- SUCESS
        [JsonProperty("token_type")]
        public string TokenType { get; set; }
        /// <summary>
        /// Set only in the client-credentials flow; the password flow returns RefreshToken instead,
        /// so one of the two is null.
        /// </summary>
        [JsonProperty("scope")]
        public string Scope { get; set; }
        /// <summary>
        /// Lifetime in seconds; with the epoch-seconds ExpiresOn, a token issued at 1000 with
        /// ExpiresIn 3600 reports ExpiresOn 4600.
        /// </summary>
        [JsonProperty("expires_in")]
        public int ExpiresIn { get; set; }
        [JsonProperty("ext_expires_in")]
        public int ExtExpiresIn { get; set; }
        /// <summary>
        /// Seconds since the Unix epoch, held as int, so values beyond 2147483647 cannot be stored.
        /// </summary>
        [JsonProperty("expires_on")]
        public int ExpiresOn { get; set; }
        [JsonProperty("not_before")]
        public int NotBefore { get; set; }
        /// <summary>
        /// Deserialised as a Uri, so a resource value that is not a valid URI fails
        /// deserialisation.
        /// </summary>
        [JsonProperty("resource")]
        public Uri Resource { get; set; }
        [JsonProperty("access_token")]
        public string AccessToken { get; set; }
        /// <summary>
        /// Present only for the password flow; null for client credentials.
        /// </summary>
        [JsonProperty("refresh_token")]
        public string RefreshToken { get; set; }

        #endregion

        #region Error - campos retornados do OAuth
        //---------------- FAILED
        [JsonProperty("error")]
        public string ErrorName { get; set; }
        /// <summary>
        /// The error fields stay null on success, and the success fields stay empty or zero on
        /// failure; check ErrorName before using AccessToken.
        /// </summary>
        [JsonProperty("error_description")]
        public string ErrorDescription { get; set; }
        [JsonProperty("error_codes")]
        public List<long> ErrorCodes { get; set; }

        /// <summary>
        /// Not nullable, so a successful response without a timestamp leaves DateTime.MinValue.
        /// </summary>
        [JsonProperty("timestamp")]
        public DateTime Timestamp { get; set; }
        [JsonProperty("trace_id")]
        public string TraceID { get; set; }
        [JsonProperty("correlation_id")]
        public string CorrelationID { get; set; }

        #endregion
    }
}
