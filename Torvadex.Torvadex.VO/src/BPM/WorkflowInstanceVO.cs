/*
 * Holds one workflow instance as a data-contract object: its numeric codes, lifecycle state, error
 * flag, parameter collection and last start time. Clone builds a second instance from these
 * values. The Is* properties read State, so callers can test the lifecycle without comparing
 * against the enum themselves.
 */
namespace Torvadex.Torvadex.VO.BPM
{
    using Newtonsoft.Json;
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.Serialization;
    using System.Runtime.Versioning;

    [DataContract, Serializable]
    public class WorkflowInstanceVO
    {
        public const string DELIMITER_INSTANCE_PROPERTY = "%%@|@%%";
        private const string ER_DELIMITER_INSTANCE_PROPERTY = @"\%\%\@\|\@\%\%";

        /// <summary>
        /// Parameters starts as an empty collection so callers can add to it at once; if it is
        /// later set to null, Clone throws when it calls Parameters.Clone().
        /// </summary>
        public WorkflowInstanceVO() => 
            this.Parameters = new WorkflowInstanceParameterCollectionVO();

        /// <summary>
        /// Copies all nine DataMember properties; Parameters goes through the collection's own
        /// Clone instead of being assigned directly.
        /// </summary>
        public WorkflowInstanceVO Clone() => 
            new WorkflowInstanceVO { 
                Code = this.Code,
                ParentCode = this.ParentCode,
                ProcessCode = this.ProcessCode,
                ItemCode = this.ItemCode,
                ItemSubprocessCode = this.ItemSubprocessCode,
                State = this.State,
                Error = this.Error,
                Parameters = this.Parameters.Clone(),
                LastStartDate = this.LastStartDate
            };

        [DataMember]
        public int Code { get; set; }

        [DataMember]
        public int ParentCode { get; set; }

        [DataMember]
        public int ProcessCode { get; set; }

        [DataMember]
        public int ItemCode { get; set; }

        [DataMember]
        public int ItemSubprocessCode { get; set; }

        [DataMember]
        public WorkflowInstanceStateType State { get; set; }

        [DataMember]
        public bool Error { get; set; }

        [DataMember]
        public WorkflowInstanceParameterCollectionVO Parameters { get; set; }

        [DataMember]
        public DateTime? LastStartDate { get; set; }

        /// <summary>
        /// These flags have no DataMember attribute, so the data contract leaves them out, and they
        /// are always computed from State.
        /// </summary>
        public bool IsRunning =>
            (this.State == WorkflowInstanceStateType.Running);

        public bool IsStopped =>
            (this.State == WorkflowInstanceStateType.Stopped);

        public bool IsPaused =>
            (this.State == WorkflowInstanceStateType.Paused);

        public bool IsWaiting =>
            (this.State == WorkflowInstanceStateType.Waiting);
    }
}
