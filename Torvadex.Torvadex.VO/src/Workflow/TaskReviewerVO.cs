/*
 * Holds one reviewer assignment on a task, with login, user, review dates and position, marked for
 * data contract serialization.
 */
using Torvadex.Torvadex.VO.Security;
using System;
using System.Runtime.Serialization;

namespace Torvadex.Torvadex.VO.Workflow
{
    [Serializable]
    [DataContract]
    public class TaskReviewerVO : IEquatable<TaskReviewerVO>
    {
        #region Getters & Setters
        [DataMember]
        public int Code { get; set; }

        [DataMember]
        public int TaskCode { get; set; }

        [DataMember]
        public string UserLogin { get; set; }

        [DataMember]
        public UserVO User { get; set; }

        [DataMember]
        public DateTime? ReviewerStart { get; set; }

        [DataMember]
        public DateTime? ReviewerEnd { get; set; }

        [DataMember]
        public int Position { get; set; }
        #endregion

        /// <summary>
        /// Implemented explicitly, so a direct reviewer.Equals(other) call goes to object.Equals;
        /// this comparison runs through an IEquatable reference or through generic comparers such
        /// as List.Contains. User is not compared, and two null dates count as equal.
        /// </summary>
        bool IEquatable<TaskReviewerVO>.Equals(TaskReviewerVO other)
        {
            if (other == null) return false;

            if (other.Code != this.Code) return false;
            if (other.TaskCode != this.TaskCode) return false;
            if (other.UserLogin != this.UserLogin) return false;
            if (other.ReviewerStart != this.ReviewerStart) return false;
            if (other.ReviewerEnd != this.ReviewerEnd) return false;
            if (other.Position != this.Position) return false;

            return true;
        }
    }
}
