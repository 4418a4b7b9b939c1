using MelveRo.Infrastructure.DTO.InfrastructureDTO;
//Torvadex@begin: Reference
//Torvadex@end

namespace MelveRo.Model.DTO.ManagerDTO.Notification
{
    //Torvadex@begin: Class
    public class NotificationProcessProgressUpdateDTQ : QueryDTO
    {
        //Torvadex@begin: Properties
        public long NotificationCode { get; set; }

        public bool RunningWithError { get; set; }

        /// <summary>
        /// ProcessProgress is a plain int with no range check here.
        /// </summary>
        public int ProcessProgress { get; set;}
        //Torvadex@end

        //Torvadex@begin: Methods
        //Torvadex@end
    }

    //Torvadex@begin: AssemblyConstruct
    //Torvadex@end
}
//Torvadex@begin: End
