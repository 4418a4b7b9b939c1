/*
 * Carries one gateway task: the data source connection details, the SQL command to run and its
 * returned text, timing and status, and the options for chunked or incremental loads. The static
 * GetGroupName builds a group key from a domain and a gateway code, and the instance overload
 * passes in this task's GatewayCode. Valid returns true only while ExecutedDate is unset.
 */
using System;

namespace MelveRo.Model.DTO.DataLoadDTO
{
    public class DataLoadGatewayTaskDTO
    {
        public Guid GatewayCode { get; set; }

        public string DataSourceName { get; set; }

        public string DataSourceUser { get; set; }

        public string DataSourcePassword { get; set; }

        public string SQLCommand { get; set; }

        public string SQLReturn { get; set; }

        public Guid GatewayTaskCode { get; set; }

        public int Timeout { get; set; }

        public DateTime CreateDate { get; set; }

        public long UserCode { get; set; }

        public DateTime? ExecutedDate { get; set; }

        public string Status { get; set; }

        public bool IsMetadata { get; set; }

        public bool UpdateColumns { get; set; }

        public int Chunks { get; set; }

        public string DataTableCode { get; set; }

        public string DynamicTableName { get; set; }

        public bool IsIncrementalLoad { get; set; }

        public string IncrementalLoadDateColumnName { get; set; }

        public DateTime? IncrementalLoadStartDate { get; set; }

        public DateTime? IncrementalLoadEndDate { get; set; }

        public bool ForceColumnTypeAsString { get; set; }

        public bool SendCommand { get; set; }

        /// <summary>
        /// A null domain becomes empty, so (null, "ab-12") gives "_AB-12". gatewayCode must not be
        /// null.
        /// </summary>
        public static string GetGroupName(string domain, string gatewayCode)
        {
            return $"{domain ?? string.Empty}_{gatewayCode.ToUpper()}";
        }

        public string GetGroupName(string domain)
        {
            return GetGroupName(domain, this.GatewayCode.ToString());
        }

        public bool Valid()
        {
            return !this.ExecutedDate.HasValue;
        }
    }
}
