using System;
using System.Collections.Generic;

namespace ClientGateway
{
    /// <summary>
    /// Configuration of Data Load Gateway
    /// </summary>
    public class DataLoadGatewayConfig
    {
        /// <summary>
        /// File used to write the logs
        /// </summary>
        public string LogFile { get; set; }

        /// <summary>
        /// File used to write the keep alive records
        /// </summary>
        public string HealthFile { get; set; }

        /// <summary>
        /// Time interval between hearbeats in the file provided in the field HealthFile.
        /// </summary>
        public int HealthInterval { get; set; }

        /// <summary>
        /// The url to the comunicate register of the gateway based on the environment
        /// </summary>
        public string Url { get; set; }

        /// <summary>
        /// The key that will be used to connect to the comunication
        /// </summary>
        public string Key { get; set; }

        /// <summary>
        /// The Issuer key for the token
        /// </summary>
        public string Issuer { get; set; }

        /// <summary>
        /// The Audience key for the token
        /// </summary>
        public string Audience { get; set; }

        /// <summary>
        /// The client identifier of the gateway
        /// </summary>
        public string ClientId { get; set; }

        /// <summary>
        /// The data sources that can be found in PowerControl to load.
        /// </summary>
        public DataLoadGatewayDataSource[] DataSources { get; set; }
    }

    /// <summary>
    /// Type fo the data source, it needs to adjust to the defined types in PowerControl
    /// </summary>
    public class DataLoadGatewayDataSource
    {
        /// <summary>
        /// Data source name
        /// </summary>
        public string DataSourceName { get; set; }

        /// <summary>
        /// Database type
        /// </summary>
        public string DataSourceType { get; set; }

        /// <summary>
        /// Connection string
        /// </summary>
        public string StringConnection { get; set; }

        /// <summary>
        /// The configuration to run PowerConfiguration
        /// </summary>
        public Dictionary<string, string> Configuration { get; set; }
    }

}
