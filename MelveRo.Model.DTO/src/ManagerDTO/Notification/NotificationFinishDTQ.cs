/*
 * Request to finish a notification, carrying the changes it recorded, a details text and a flag
 * for finishing with errors.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;
using System.Collections.Generic;
//Torvadex@begin: Reference
//Torvadex@end

namespace MelveRo.Model.DTO.ManagerDTO.Notification
{
    //Torvadex@begin: Class
    public class NotificationFinishDTQ : QueryDTO
    {
        //Torvadex@begin: Properties
        public long NotificationCode { get; set; }
        
        public List<NotificationCreateChangeDTQ> Changes { get; set; }

        public string Details { get; set; }

        public bool FinishWithErrors { get; set; }
        //Torvadex@end

        //Torvadex@begin: Methods
        public NotificationFinishDTQ() 
        {
            // Starts empty so callers can append changes without a null check.
            this.Changes = new List<NotificationCreateChangeDTQ>();
        }

        /// <summary>
        /// Converts the given query with To, then sets only NotificationCode. Changes, Details and
        /// FinishWithErrors are left as To produced them.
        /// </summary>
        public static NotificationFinishDTQ Create(QueryDTO query, long notificationCode) 
        {
            NotificationFinishDTQ notification = query.To<NotificationFinishDTQ>();
            notification.NotificationCode = notificationCode;
            return notification;
        }
        //Torvadex@end
    }

    //Torvadex@begin: AssemblyConstruct
    //Torvadex@end
}
//Torvadex@begin: End
