using System;


namespace ClientGateway
{
    /// <summary>
    /// The task to run the dataload
    /// </summary>
    public class DataLoadGatewayTaskDTO
    {
        /// <summary>
        /// The gateway identifier
        /// </summary>
        public Guid GatewayCode { get; set; }

        /// <summary>
        /// The task code that will be associated to the DataLoadStatus.
        /// </summary>
        public Guid GatewayTaskCode { get; set; }

        /// <summary>
        /// The gateway data source name in PowerControl
        /// </summary>
        public string DataSourceName { get; set; }

        /// <summary>
        /// The user to query data source
        /// </summary>
        public string DataSourceUser { get; set; }

        /// <summary>
        /// The password to query data source
        /// </summary>
        public string DataSourcePassword { get; set; }

        /// <summary>
        /// The SQL Command to run in the data source
        /// </summary>
        public string SQLCommand { get; set; }

        /// <summary>
        /// The result returned by the SQL Command
        /// </summary>
        public string SQLReturn { get; set; }

        /// <summary>
        /// The timeout wait for a response to run
        /// </summary>
        public int Timeout { get; set; }

        /// <summary>
        /// The date that was created the request
        /// </summary>
        public DateTime CreateDate { get; set; }

        /// <summary>
        /// The user to request the load
        /// </summary>
        public long UserCode { get; set; }

        /// <summary>
        /// Date to run he request
        /// </summary>
        public DateTime? ExecutedDate { get; set; }

        /// <summary>
        /// Status identifier for task
        /// </summary>
        public string Status { get; set; }

        /// <summary>
        /// To bring the metadata
        /// </summary>
        public bool IsMetadata { get; set; }

        /// <summary>
        /// Update the columns in PowerControll
        /// </summary>
        public bool UpdateColumns { get; set; }


        /// <summary>
        /// The number of chuncks that the gateway will send to control server
        /// </summary>
        public int Chunks { get; set; }


        /// <summary>
        /// The table defined in PowerControl to store the data
        /// </summary>
        public int? DataTableCode { get; set; }

        /// <summary>
        /// To create a table dinamically
        /// </summary>
        public string DynamicTableName { get; set; }

        /// <summary>
        /// Incremental load
        /// </summary>
        public bool IsIncrementalLoad { get; set; }

        /// <summary>
        /// Column name for the incremental load
        /// </summary>
        public string IncrementalLoadDateColumnName { get; set; }

        /// <summary>
        /// Date to start the incremental load
        /// </summary>
        public DateTime? IncrementalLoadStartDate { get; set; }

        /// <summary>
        /// Date to end the incremental load
        /// </summary>
        public DateTime? IncrementalLoadEndDate { get; set; }

        /// <summary>
        /// Force data type as string on column metadata
        /// </summary>
        public bool ForceColumnTypeAsString { get; set; } = false;
        /// <summary>
        /// Set by the caller of the task. It defaults to false like the other flags, so a task that
        /// omits it is treated as false.
        /// </summary>
        public bool SendCommand { get; set; }
    }




}
