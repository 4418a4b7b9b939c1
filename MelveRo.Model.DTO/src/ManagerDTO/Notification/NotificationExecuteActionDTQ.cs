using MelveRo.Infrastructure.DTO.InfrastructureDTO;
using System;
//Torvadex@begin: Reference
//Torvadex@end

namespace MelveRo.Model.DTO.ManagerDTO.Notification
{
    //Torvadex@begin: Class
    public class NotificationExecuteActionDTQ : QueryDTO
    {
        //Torvadex@begin: Properties
        public long NotificationCode { get; set; }

        /// <summary>
        /// Same two fields as NotificationExecuteActionDTO, plus the query data from QueryDTO.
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
