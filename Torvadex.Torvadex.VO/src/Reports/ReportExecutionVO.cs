/*
 * Records one report run: its code, report code, user login, application code, start time,
 * optional end time and report path. ReportName takes the last segment of the path.
 * GetExecutionTimeFormated renders end minus start, but only once an end time has been set.
 */
using System;
using System.Runtime.Serialization;

namespace Torvadex.Torvadex.VO.Reports
{
    [Serializable]
    [DataContract]
    public class ReportExecutionVO
    {
        [DataMember]
        public int Code { get; set; }
        [DataMember]
        public int ReportCode { get; set; }
        [DataMember]
        public string UserLogin { get; set; }
        [DataMember]
        public int ApplicationCode { get; set; }
        [DataMember]
        public DateTime ExecutionStart { get; set; }
        [DataMember]
        public DateTime? ExecutionEnd { get; set; }
        [DataMember]
        public string ReportPath { get; set; }

        public string ReportName
        {
            get
            {
                // Example: "/Sales/Monthly" splits on '/' into "", "Sales" and "Monthly", giving
                // "Monthly". A path ending in '/' gives an empty name, and a null path gives
                // string.Empty.
                if (!string.IsNullOrEmpty(this.ReportPath))
                {
                    string[] parts = this.ReportPath.Split(new char[] { '/' });
                    return parts[parts.Length - 1];
                }
                else
                {
                    return string.Empty;
                }
            }
        }

        public ReportExecutionVO()
        {
            // Start defaults to the local current time when the object is constructed.
            this.ExecutionStart = DateTime.Now;
        }

        private TimeSpan GetExecutionTime()
        {
            // Reads ExecutionEnd.Value, so it requires an end time. The only caller here checks
            // HasValue first.
            return ExecutionEnd.Value - ExecutionStart;
        }

        public string GetExecutionTimeFormated()
        {
            if (this.ExecutionEnd.HasValue)
            {
                // TimeSpan.ToString uses the hh:mm:ss form, so a 90-second run shows "00:01:30",
                // with a day prefix for runs of a day or more.
                return GetExecutionTime().ToString();
            }
            return string.Empty;
        }

    }
}
