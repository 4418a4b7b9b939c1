/*
 * Holds an embed token with its identifier and optional expiry, serialized by Newtonsoft.Json
 * under the names "token", "tokenId" and "expiration"; the parameterless constructor lets
 * deserialization create it before filling properties.
 */
using Newtonsoft.Json;
using System;

namespace MelveRo.Model.DTO.ReportDTO
{
    public class EmbedToken
    {
        public EmbedToken() { }

        public EmbedToken(string token, string tokenId, DateTime? expiration)
        {
            Token = token;
            TokenId = tokenId;
            Expiration = expiration;
        }

        [JsonProperty(PropertyName = "token")]
        public string Token { get; set; }

        [JsonProperty(PropertyName = "tokenId")]
        public string TokenId { get; set; }

        [JsonProperty(PropertyName = "expiration")]
        public DateTime? Expiration { get; set; }
    }
}
