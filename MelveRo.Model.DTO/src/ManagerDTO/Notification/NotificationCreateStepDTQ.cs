using System;
using MelveRo.Infrastructure.DTO.InfrastructureDTO;
//Torvadex@begin: Reference
//Torvadex@end

namespace MelveRo.Model.DTO.ManagerDTO.Notification
{
    //Torvadex@begin: Class
    public class NotificationCreateStepDTQ
    {
        //Torvadex@begin: Properties
        public string Message { get; set; }
        
        public string ObjectName { get; set; }
        
        /// <summary>
        /// Type is nullable and numeric, while NotificationCreateDTQ.Type is a string.
        /// </summary>
        public int? Type { get; set; }
        //Torvadex@end
    }

    //Torvadex@begin: AssemblyConstruct
    //Torvadex@end
}
//Torvadex@begin: End
