/*
 * Holds the settings for one REST call and for two optional OAuth calls: an auth request and a
 * token request, each with its own endpoint, method, header text, body and credentials. It also
 * carries the response body and status code. The constructor sets most strings to empty and the
 * main method to POST. FixData must run after the raw fields are filled and before the derived
 * header dictionaries, charsets or content types are read. It upper-cases methods and authenticate
 * types, then parses each header text into a dictionary. It lifts out charset and content type,
 * falling back to UTF-8 and application/json.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Text;

namespace MelveRo.Model.DTO.DataLoadDTO
{
    /// <summary>
    /// Represents the fields for a data load rest execute and simulate executions.
    /// </summary>
    public class DataLoadRestDTO
    {
        [JsonProperty(PropertyName = "Url")]
        public string Url { get; set; }

        [JsonProperty(PropertyName = "AuthenticateType")]
        public string AuthenticateType { get; set; }

        [JsonProperty(PropertyName = "Header")]
        public string Header { get; set; }

        [JsonProperty(PropertyName = "RequestMethod")]
        public string RequestMethod { get; set; }

        [JsonProperty(PropertyName = "UserName")]
        public string UserName { get; set; }

        [JsonProperty(PropertyName = "Password")]
        public string Password { get; set; }

        [JsonProperty(PropertyName = "Body")]
        public string Body { get; set; }

        /// <summary>
        /// The constructor does not assign this property, so it stays null until it is set or
        /// deserialized.
        /// </summary>
        [JsonProperty(PropertyName = "oAuthAuthEndpoint")]
        public string OAuthAuthEndpoint { get; set; }

        [JsonProperty(PropertyName = "oAuthAuthRequestMethod")]
        public string OAuthAuthRequestMethod { get; set; }

        [JsonProperty(PropertyName = "oAuthAuthRequestHeader")]
        public string OAuthAuthRequestHeader { get; set; }

        [JsonProperty(PropertyName = "oAuthAuthRequestBody")]
        public string OAuthAuthRequestBody { get; set; }

        [JsonProperty(PropertyName = "oAuthAuthRequestAuthenticateType")]
        public string OAuthAuthRequestAuthenticateType { get; set; }

        [JsonProperty(PropertyName = "oAuthAuthRequestUserName")]
        public string OAuthAuthRequestUserName { get; set; }

        [JsonProperty(PropertyName = "oAuthAuthRequestPassword")]
        public string OAuthAuthRequestPassword { get; set; }

        [JsonProperty(PropertyName = "oAuthTokenEndpoint")]
        public string OAuthTokenEndpoint { get; set; }

        [JsonProperty(PropertyName = "oAuthTokenRequestMethod")]
        public string OAuthTokenRequestMethod { get; set; }

        [JsonProperty(PropertyName = "oAuthTokenRequestHeader")]
        public string OAuthTokenRequestHeader { get; set; }

        [JsonProperty(PropertyName = "oAuthTokenRequestBody")]
        public string OAuthTokenRequestBody { get; set; }

        [JsonProperty(PropertyName = "oAuthTokenRequestAuthenticateType")]
        public string OAuthTokenRequestAuthenticateType { get; set; }

        [JsonProperty(PropertyName = "oAuthTokenRequestUserName")]
        public string OAuthTokenRequestUserName { get; set; }

        [JsonProperty(PropertyName = "oAuthTokenRequestPassword")]
        public string OAuthTokenRequestPassword { get; set; }

        /// <summary>
        /// The three timeouts are nullable and get no default here, so null means no value was
        /// supplied.
        /// </summary>
        [JsonProperty(PropertyName = "oAuthTokenTimeout")]
        public long? OAuthTokenTimeout { get; set; }

        [JsonProperty(PropertyName = "oAuthTimeout")]
        public long? OAuthTimeout { get; set; }

        [JsonProperty(PropertyName = "Timeout")]
        public long? Timeout { get; set; }

        /// <summary>
        /// Null until FixData runs; it then holds the parsed Header entries, with charset and
        /// Content-Type removed.
        /// </summary>
        [JsonProperty(PropertyName = "HeaderDictionary")]
        public Dictionary<string, string> HeaderDictionary { get; set; }

        [JsonProperty(PropertyName = "OAuthAuthRequestHeaderDictionary")]
        public Dictionary<string, string> OAuthAuthRequestHeaderDictionary { get; set; }

        [JsonProperty(PropertyName = "OAuthTokenRequestHeaderDictionary")]
        public Dictionary<string, string> OAuthTokenRequestHeaderDictionary { get; set; }

        /// <summary>
        /// Set only by FixData, from the header's charset entry or UTF-8 when there is none.
        /// </summary>
        [JsonProperty(PropertyName = "HeaderCharset")]
        public Encoding HeaderCharset { get; set; }

        [JsonProperty(PropertyName = "OAuthAuthRequestHeaderCharset")]
        public Encoding OAuthAuthRequestHeaderCharset { get; set; }

        [JsonProperty(PropertyName = "OAuthTokenRequestHeaderCharset")]
        public Encoding OAuthTokenRequestHeaderCharset { get; set; }

        /// <summary>
        /// Set only by FixData, from the header's Content-Type entry or application/json when there
        /// is none.
        /// </summary>
        [JsonProperty(PropertyName = "HeaderContentType")]
        public string HeaderContentType { get; set; }

        [JsonProperty(PropertyName = "OAuthAuthRequestHeaderContentType")]
        public string OAuthAuthRequestHeaderContentType { get; set; }

        [JsonProperty(PropertyName = "OAuthTokenRequestHeaderContentType")]
        public string OAuthTokenRequestHeaderContentType { get; set; }

        /// <summary>
        /// The property name differs from its JSON name, which is ResponseBody.
        /// </summary>
        [JsonProperty(PropertyName = "ResponseBody")]
        public string Response { get; set; }

        [JsonProperty(PropertyName = "StatusCode")]
        public string StatusCode { get; set; }

        /// <summary>
        /// Empty strings keep FixData's ToUpper calls and header parsing from meeting null on a
        /// freshly built instance.
        /// </summary>
        public DataLoadRestDTO()
        {
            this.Url = string.Empty;
            this.AuthenticateType = string.Empty;
            this.Body = string.Empty;
            this.RequestMethod = "POST";
            this.UserName = string.Empty;
            this.Password = string.Empty;
            this.Header = string.Empty;
            this.OAuthAuthRequestMethod = string.Empty;
            this.OAuthAuthRequestHeader = string.Empty;
            this.OAuthAuthRequestBody = string.Empty;
            this.OAuthAuthRequestAuthenticateType = string.Empty;
            this.OAuthAuthRequestUserName = string.Empty;
            this.OAuthAuthRequestPassword = string.Empty;
            this.OAuthTokenEndpoint = string.Empty;
            this.OAuthTokenRequestMethod = string.Empty;
            this.OAuthTokenRequestHeader = string.Empty;
            this.OAuthTokenRequestBody = string.Empty;
            this.OAuthTokenRequestAuthenticateType = string.Empty;
            this.OAuthTokenRequestUserName = string.Empty;
            this.OAuthTokenRequestPassword = string.Empty;
        }

        /// <summary>
        /// Turns header text of the form "key: value; key: value" into a dictionary. For
        /// "content-type: text/plain; X-Id: 7", the result is {"Content-Type": "text/plain",
        /// "X-Id": "7"}. Empty text yields an empty dictionary, and null text throws. A repeated
        /// key, including "Charset" beside "charset", makes Add throw ArgumentException.
        /// </summary>
        private Dictionary<string, string> GetDictionaryFromText(string value)
        {
            Dictionary<string, string> result = new Dictionary<string, string>();

            foreach (string line in value.Split(';'))
            {
                // Each entry is split on every colon, not just the first one.
                string[] parts = line.Split(':');

                // Only entries with exactly one colon are kept. "Host: a:8080" splits into three
                // parts and is dropped, and so is a blank segment such as the one after a trailing
                // semicolon.
                if (parts.Length == 2)
                {
                    string key = parts[0].Trim();

                    // Keys are matched case-insensitively and rewritten to the exact spellings
                    // FixData looks up, "charset" and "Content-Type". Other keys keep their
                    // trimmed original case.
                    if (key.ToLower() == "charset")
                    {
                        result.Add("charset", parts[1].Trim());
                    }
                    else if (key.ToLower() == "content-type")
                    {
                        result.Add("Content-Type", parts[1].Trim());
                    }
                    else
                    {
                        result.Add(parts[0].Trim(), parts[1].Trim());
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Can be called more than once, because the dictionaries are rebuilt from the raw header
        /// text each time. If deserialization set any of the six upper-cased strings or the three
        /// header texts to null, this throws NullReferenceException.
        /// </summary>
        public void FixData()
        {
            // Upper-casing lets later code compare methods and authenticate types without caring
            // about case, for example "post" becomes "POST".
            this.AuthenticateType = this.AuthenticateType.ToUpper();
            this.RequestMethod = RequestMethod.ToUpper();
            this.OAuthAuthRequestAuthenticateType = this.OAuthAuthRequestAuthenticateType.ToUpper();
            this.OAuthAuthRequestMethod = this.OAuthAuthRequestMethod.ToUpper();
            this.OAuthTokenRequestAuthenticateType = this.OAuthTokenRequestAuthenticateType.ToUpper();
            this.OAuthTokenRequestMethod = this.OAuthTokenRequestMethod.ToUpper();


            // Each of the three header texts is parsed separately, so the main, auth and token
            // requests keep their own headers.
            this.HeaderDictionary = GetDictionaryFromText(this.Header);
            this.OAuthAuthRequestHeaderDictionary = GetDictionaryFromText(this.OAuthAuthRequestHeader);
            this.OAuthTokenRequestHeaderDictionary = GetDictionaryFromText(this.OAuthTokenRequestHeader);

            if (this.HeaderDictionary.ContainsKey("charset"))
            {
                // GetEncoding throws for an unknown charset name. The entry is removed so that
                // only ordinary header pairs stay in the dictionary.
                this.HeaderCharset = Encoding.GetEncoding(this.HeaderDictionary["charset"]);
                this.HeaderDictionary.Remove("charset");
            }
            else
            {
                // UTF-8 is the default whenever the header text names no charset. The auth and
                // token branches below use the same default.
                this.HeaderCharset = Encoding.UTF8;
            }

            if (this.OAuthAuthRequestHeaderDictionary.ContainsKey("charset"))
            {
                this.OAuthAuthRequestHeaderCharset = Encoding.GetEncoding(this.OAuthAuthRequestHeaderDictionary["charset"]);
                this.OAuthAuthRequestHeaderDictionary.Remove("charset");
            }
            else
            {
                this.OAuthAuthRequestHeaderCharset = Encoding.UTF8;
            }

            if (this.OAuthTokenRequestHeaderDictionary.ContainsKey("charset"))
            {
                this.OAuthTokenRequestHeaderCharset = Encoding.GetEncoding(this.OAuthTokenRequestHeaderDictionary["charset"]);
                this.OAuthTokenRequestHeaderDictionary.Remove("charset");
            }
            else
            {
                this.OAuthTokenRequestHeaderCharset = Encoding.UTF8;
            }


            // The content type is moved out of the dictionary into its own property, the same way
            // the charset is.
            if (this.HeaderDictionary.ContainsKey("Content-Type"))
            {
                this.HeaderContentType = this.HeaderDictionary["Content-Type"];
                this.HeaderDictionary.Remove("Content-Type");
            }
            else
            {
                // application/json is the default when no Content-Type entry was given. The two
                // OAuth requests use the same default below.
                this.HeaderContentType = "application/json";
            }

            if (this.OAuthAuthRequestHeaderDictionary.ContainsKey("Content-Type"))
            {
                this.OAuthAuthRequestHeaderContentType = this.OAuthAuthRequestHeaderDictionary["Content-Type"];
                this.OAuthAuthRequestHeaderDictionary.Remove("Content-Type");
            }
            else
            {
                this.OAuthAuthRequestHeaderContentType = "application/json";
            }

            if (this.OAuthTokenRequestHeaderDictionary.ContainsKey("Content-Type"))
            {
                this.OAuthTokenRequestHeaderContentType = this.OAuthTokenRequestHeaderDictionary["Content-Type"];
                this.OAuthTokenRequestHeaderDictionary.Remove("Content-Type");
            }
            else
            {
                this.OAuthTokenRequestHeaderContentType = "application/json";
            }
        }
    }
}
