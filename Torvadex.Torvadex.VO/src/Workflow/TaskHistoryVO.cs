/*
 * Records one action on a task, with its time, user code and optional note code, for data contract
 * serialization.
 */
using Torvadex.Torvadex.VO.Security;
using System;
using System.Runtime.Serialization;

namespace Torvadex.Torvadex.VO.Workflow
{
    /// <summary>
    /// Representa o Value Object da classe SYW023_HISTORICO_TAREFA.
    /// Tabela: SYW023_HISTORICO_TAREFA
    /// </summary>
    /// <CreationDate>2014-06-19</CreationDate>
    [Serializable]
    [DataContract]
    public class TaskHistoryVO
    {
        #region Getters & Setters
        [DataMember]
        public int Code { get; set; }

        [DataMember]
        public int TaskCode { get; set; }

        [DataMember]
        public DateTime Creation { get; set; }

        [DataMember]
        public string Action { get; set; }

        [DataMember]
        public string UserCode { get; set; }
        /// <summary>
        /// User has no DataMember, so data contract serialization carries only UserCode and leaves
        /// User out.
        /// </summary>
        public UserVO User { get; set; }

        [DataMember]
        public int? NoteCode { get; set; }
        /// <summary>
        /// Note is also left out of the contract; NoteCode is nullable and may be empty.
        /// </summary>
        public WorkflowNoteVO Note { get; set; }
        #endregion
    }
}
