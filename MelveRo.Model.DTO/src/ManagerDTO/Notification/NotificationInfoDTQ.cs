using MelveRo.Infrastructure.DTO.InfrastructureDTO;
//Torvadex@begin: Reference
//Torvadex@end

namespace MelveRo.Model.DTO.ManagerDTO.Notification
{
    //Torvadex@begin: Class
    public class NotificationInfoDTQ : QueryDTO
    {
        //Torvadex@begin: Properties
        public bool ShowHasTasksRunning { get; set; }
        
        public bool ShowCountTasksNotReaded { get; set; }
        //Torvadex@end

        //Torvadex@begin: Methods
        public NotificationInfoDTQ() 
        {
            // Both flags default to true, so a bare request asks for the running-task flag and the
            // unread count.
            this.ShowHasTasksRunning = true;
            this.ShowCountTasksNotReaded = true;
        }
        //Torvadex@end
    }

    //Torvadex@begin: AssemblyConstruct
    //Torvadex@end
}
//Torvadex@begin: End
