/*
 * Records one job run: its Code, the JobID, the start time, an EndDate that can stay null, the
 * user, the execution values as one string, and a JobsExecutionStatus.
 */
using System;
using System.Runtime.Serialization;

namespace Torvadex.Torvadex.VO.DataLoad
{
    [Serializable, DataContract]
    public class JobsExecutionVO
    {
        [DataMember()]
        public int Code { get; set; }
        [DataMember()]
        public string JobID { get; set; }
        [DataMember()]
        public DateTime StartDate { get; set; }
        [DataMember()]
        public DateTime? EndDate { get; set; }
        [DataMember()]
        public string User { get; set; }
        [DataMember()]
        public string ExecutionValues { get; set; }
        [DataMember()]
        public JobsExecutionStatus Status { get; set; }
    }
}
