using System;
//Torvadex@begin: Reference
//Torvadex@end

namespace MelveRo.Model.DTO.ManagerDTO.Notification
{
    //Torvadex@begin: Class
    public class NotificationExecuteActionDTO
    {
        //Torvadex@begin: Properties
        public long NotificationCode { get; set; }

        /// <summary>
        /// Only the notification code and the action are carried.
        /// </summary>
        public NotificationActionType Action { get; set; }
        //Torvadex@end

        //Torvadex@begin: Methods
        //Torvadex@end
    }

    //Torvadex@begin: AssemblyConstruct
    //Torvadex@end
}
//Torvadex@begin: End
