using MelveRo.Infrastructure.DTO.InfrastructureDTO;
//Torvadex@begin: Reference
//Torvadex@end

namespace MelveRo.Model.DTO.ManagerDTO.Storage
{
    //Torvadex@begin: Class
    public class StorageNotificationCreateDTQ : QueryDTO
    {
        //Torvadex@begin: Properties
        public string NotificationDetails { get; set; }

        /// <summary>
        /// The file name is a plain string sent along with the notification text.
        /// </summary>
        public string StorageFileName { get; set; }
        //Torvadex@end
    }

    //Torvadex@begin: AssemblyConstruct
    //Torvadex@end
}
//Torvadex@begin: End
