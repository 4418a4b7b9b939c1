using MelveRo.Infrastructure.DTO.InfrastructureDTO;
//Torvadex@begin: Reference
//Torvadex@end

namespace MelveRo.Model.DTO.ManagerDTO.Notification
{
    //Torvadex@begin: Class
    public class NotificationInfoDTO
    {
        //Torvadex@begin: Protected declarations
        //Torvadex@end

        //Torvadex@begin: Properties
        public bool HasError { get; set; }

        public bool HasTasksRunning { get; set; }

        /// <summary>
        /// CountTasksNotReaded is 64-bit.
        /// </summary>
        public long CountTasksNotReaded { get; set; }
        //Torvadex@end

        //Torvadex@begin: Methods
        //Torvadex@end
    }

    //Torvadex@begin: AssemblyConstruct
    //Torvadex@end
}
//Torvadex@begin: End
