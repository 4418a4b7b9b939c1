using MelveRo.Infrastructure.DTO.InfrastructureDTO;
//Torvadex@begin: Reference
//Torvadex@end

namespace MelveRo.Model.DTO.ManagerDTO.Notification
{
    //Torvadex@begin: Class
    public class NotificationFinishStepDTQ : QueryDTO
    {
        //Torvadex@begin: Properties
        public long NotificationCode { get; set; }

        public bool UpdateProgress { get; set; }

        /// <summary>
        /// Order is nullable, so the step to finish need not be given.
        /// </summary>
        public int? Order { get; set; }
        //Torvadex@end

        //Torvadex@begin: Methods
        //Torvadex@end
    }

    //Torvadex@begin: AssemblyConstruct
    //Torvadex@end
}
//Torvadex@begin: End
