/*
 * Notification record with a type, a status and an optional target object, its message text and
 * timing, optional process progress, action and task information, and lists of steps and changes.
 * The lists are created empty at construction.
 */
using MelveRo.Model.DTO.ExplorerDTO;

namespace MelveRo.Model.DTO.ManagerDTO.Notification
{
    #region NotificationVO
    public class NotificationVO
    {
        public long Code { get; set; }
        public long TypeCode { get; set; }
        public string TypeName { get; set; }
        public NotificationStateType Status { get; set; }

        /// <summary>
        /// The nullable members, from UserCode through the process fields, stay null when absent
        /// instead of falling back to zero.
        /// </summary>
        public long? UserCode { get; set; }
        public string ObjectID { get; set; }
        public ObjectType? ObjectType { get; set; }
        public string ObjectName { get; set; }
        
        public string Title { get; set; }
        public string Message { get; set; }
        public string Details { get; set; }
        public string DetailPage { get; set; }
        /// <summary>
        /// Start is a value type, so it holds DateTime.MinValue if never set. End and CancelRequest
        /// can be null.
        /// </summary>
        public DateTime Start { get; set; }
        public DateTime? End { get; set; }
        public DateTime? CancelRequest { get; set; }

        public long? ProcessInstanceCode { get; set; }
        public int? ProcessProgress { get; set; }
        public NotificationActionType Action { get; set; }
        public string ActionName { get; set; }

        public string TaskCode { get; set; }
        public string TaskMachineName { get; set; }

        public List<NotificationStepVO> Steps { get; set; }
        public List<NotificationChangeVO> Changes { get; set; }

        /// <summary>
        /// Starts both lists empty rather than null, so steps or changes can be added right away.
        /// The public setters can still replace either list with null.
        /// </summary>
        public NotificationVO()
        {
            Steps = new List<NotificationStepVO>();
            Changes = new List<NotificationChangeVO>();
        }
    }
    #endregion
}
