using MelveRo.Infrastructure.DTO.InfrastructureDTO;
//Torvadex@begin: Reference
//Torvadex@end

namespace MelveRo.Model.DTO.ManagerDTO.Notification
{
    //Torvadex@begin: Class
    public class NotificationMarkAsReadDTQ : QueryDTO
    {
        //Torvadex@begin: Properties
        public long? NotificationCode { get; set; }
        //Torvadex@end

        //Torvadex@begin: Methods
        //Torvadex@end
    }

    //Torvadex@begin: AssemblyConstruct
    //Torvadex@end
}
//Torvadex@begin: End
