/*
 * Holds a notification as it is shown to a reader: type, status, texts, process progress, task
 * data, and an action with its parameters and detail page. Type is not stored but derived from
 * TypeName each time it is read.
 */
using System;
using System.Collections.Generic;
using System.Text.Json.Serialization;
//Torvadex@begin: Reference
//Torvadex@end

namespace MelveRo.Model.DTO.ManagerDTO.Notification
{
    //Torvadex@begin: Class
    public class NotificationDTO
    {
        //Torvadex@begin: Properties
        public long Code { get; set; }

        public long TypeCode { get; set; }

        public string TypeName { get; set; }

        public string ObjectId { get; set; }

        public string ObjectTypeImageClass { get; set; }

        public NotificationStateType Status { get; set; }
        
        public string StatusText { get; set; }
        
        public string Title { get; set; }
        
        public string Message { get; set; }
        
        public string DateText { get; set; }
        
        public int? ProcessProgress { get; set; }
        
        public int? ProcessInstanceCode { get; set; }
        
        public string TaskCode { get; set; }
        
        public string TaskMachineName { get; set; }
        
        public bool IsTaskCancelRequested { get; set; }
        
        public NotificationActionType Action { get; set; }

        public Dictionary<string,string> ActionParameters { get; set; }

        public string ActionName { get; set; }

        public string DetailPage { get; set; }

        /// <summary>
        /// Parses TypeName case-insensitively into NotificationType, so "dataload" gives DataLoad.
        /// Enum.Parse throws on a null, empty or unknown name, and the catch turns that into null.
        /// Callers must therefore handle a missing type.
        /// </summary>
        public NotificationType? Type
        {
            get 
            {
                try {
                    return (NotificationType)Enum.Parse(typeof(NotificationType), this.TypeName, true);
                } catch {
                    return null;
                }
            }
        }
        //Torvadex@end

        //Torvadex@begin: Methods
        //Torvadex@end
    }

    //Torvadex@begin: AssemblyConstruct
    //Torvadex@end
}
//Torvadex@begin: End
