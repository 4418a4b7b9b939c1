/*
 * Carries the data needed to create a notification: message, details, state, steps, recipient user
 * codes and an action bag. Two factory methods build error notifications, one from an exception
 * and one from a message object. The constructor gives every instance empty Steps and
 * UsersToNotify collections, so callers can add to them without a null check. Create depends on
 * that when it adds a recipient.
 */
using System;
using System.Collections.Generic;
using MelveRo.Infrastructure.DTO.InfrastructureDTO;
//Torvadex@begin: Reference
//Torvadex@end

namespace MelveRo.Model.DTO.ManagerDTO.Notification
{
    //Torvadex@begin: Class
    public class NotificationCreateDTQ : QueryDTO
    {
        //Torvadex@begin: Properties
        public string Type { get; set; }
        
        public string ObjectID { get; set; }
        
        public string ObjectName { get; set; }
        
        public string ObjectMessage { get; set; }
        
        public string ObjectDetails { get; set; }
        
        public NotificationStateType StateType { get; set; }

        public List<NotificationCreateStepDTQ> Steps { get; set; }

        /// <summary>
        /// A HashSet, so a user code added more than once is kept only once.
        /// </summary>
        public HashSet<Int64> UsersToNotify { get; set; }

        public bool MarkAsRead { get; set; }

        public Int64? ProcessInstanceCode { get; set; }

        public Dictionary<string,string> ActionBag { get; set; }
        //Torvadex@end

        //Torvadex@begin: Methods
        public NotificationCreateDTQ()
        {
            this.Steps = new List<NotificationCreateStepDTQ>();
            this.UsersToNotify = new HashSet<Int64>();
        }

        /// <summary>
        /// Builds a system error notification. ObjectMessage joins messageCustom and the exception
        /// message with a dot, so "Load failed" and "Timeout" give "Load failed.Timeout". With the
        /// default empty prefix, the message starts with ".". The stack trace goes into
        /// ObjectDetails.
        /// </summary>
        public static NotificationCreateDTQ Create(Exception e, string messageCustom = "", Int64? userCode = null)
        {
            NotificationCreateDTQ notification = new()
            {
                ObjectName = "System",
                Type = "system",
                ObjectMessage = messageCustom + "." + e.Message,
                ObjectDetails = e.StackTrace,
                StateType = NotificationStateType.Error,
                MarkAsRead = false
            };
            
            // Only a positive user code is used. Null, zero or a negative value leaves
            // UsersToNotify empty and Identity unchanged. A positive code becomes both a recipient
            // and the identity's user code.
            if (userCode.HasValue && userCode.Value > 0) 
            {
                notification.UsersToNotify.Add(userCode.Value);
                notification.Identity = new MelveRo.Infrastructure.DTO.InfrastructureDTO.IdentityDTO()
                {
                    UserCode = userCode.Value
                };
            }

            return notification;
        }

        /// <summary>
        /// Copies the text and details from message. MarkAsRead keeps its default of false, and no
        /// recipients or identity are set.
        /// </summary>
        public static NotificationCreateDTQ CreateError(MessageDTO message)
        {
            return new NotificationCreateDTQ
            {
                ObjectName = "Error",
                Type = "error",
                ObjectMessage = message.Text,
                ObjectDetails = message.Details,
                StateType = NotificationStateType.Error
            };
        }
        //Torvadex@end
    }

    //Torvadex@begin: AssemblyConstruct
    //Torvadex@end
}
//Torvadex@begin: End
