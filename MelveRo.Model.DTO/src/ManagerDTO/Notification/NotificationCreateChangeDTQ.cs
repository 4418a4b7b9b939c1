using System;
//Torvadex@begin: Reference
using MelveRo.Infrastructure.DTO.InfrastructureDTO;
//Torvadex@end

namespace MelveRo.Model.DTO.ManagerDTO.Notification
{
    //Torvadex@begin: Class
    public class NotificationCreateChangeDTQ
    {
        //Torvadex@begin: Properties
        public string Type { get; set; }
        
        /// <summary>
        /// This change shape has no Code; the code appears only on NotificationChangeVO once the
        /// change is stored.
        /// </summary>
        public string Name { get; set; }
        
        public string ValueBefore { get; set; }
        
        public string ValueAfter { get; set; }
        //Torvadex@end
    }

    //Torvadex@begin: AssemblyConstruct
    //Torvadex@end
}
//Torvadex@begin: End
