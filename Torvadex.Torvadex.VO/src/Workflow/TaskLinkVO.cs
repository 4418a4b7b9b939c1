/*
 * Describes a parent-child link between two tasks, each identified by an application code and a
 * task code.
 */
using System;

namespace Torvadex.Torvadex.VO.Workflow
{
    [Serializable]
    public class TaskLinkVO : IEquatable<TaskLinkVO>
    {
        public int ApplicationParentCode { get; set; }
        public int TaskParentCode { get; set; }
        public int ApplicationChildCode { get; set; }
        public int TaskChildCode { get; set; }
        
        /// <summary>
        /// Two links are equal when all four codes match, and null is never equal. List methods
        /// such as Contains use this through IEquatable.
        /// </summary>
        public bool Equals(TaskLinkVO other)
        {
            return (other != null &&
                other.ApplicationParentCode == ApplicationParentCode &&
                other.TaskParentCode == TaskParentCode &&
                other.ApplicationChildCode == ApplicationChildCode &&
                other.TaskChildCode == TaskChildCode);
        }
    }
}
