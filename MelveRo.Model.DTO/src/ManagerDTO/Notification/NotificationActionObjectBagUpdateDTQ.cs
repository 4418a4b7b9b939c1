using MelveRo.Infrastructure.DTO.InfrastructureDTO;
using System.Collections.Generic;
//Torvadex@begin: Reference
//Torvadex@end

namespace MelveRo.Model.DTO.ManagerDTO.Notification
{
    //Torvadex@begin: Class
    public class NotificationActionObjectBagUpdateDTQ : QueryDTO
    {
        //Torvadex@begin: Properties
        public long NotificationCode { get; set; }

        /// <summary>
        /// ActionObjectBag is a string-to-string map for one notification.
        /// </summary>
        public Dictionary<string, string> ActionObjectBag { get; set; }
        //Torvadex@end

        //Torvadex@begin: Methods
        //Torvadex@end
    }

    //Torvadex@begin: AssemblyConstruct
    //Torvadex@end
}
//Torvadex@begin: End
