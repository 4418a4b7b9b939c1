/*
 * Query for reading notifications. It takes an optional code for one notification, plus flags for
 * showing only unread items, including steps and changes, and resolving. Each property just reads
 * and writes its backing field.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;
//Torvadex@begin: Reference
//Torvadex@end

namespace MelveRo.Model.DTO.ManagerDTO.Notification
{
    //Torvadex@begin: Class
    public class NotificationDTQ : QueryDTO
    {
        //Torvadex@begin: Fields
        private long? _notificationCode;
        /// <summary>
        /// Starts as true, so a new query filters to unread notifications unless the caller clears
        /// it. The other flags start as false.
        /// </summary>
        private bool _showOnlyUnread = true;
        private bool _showNotificationSteps;
        private bool _showNotificationChanges;
        private bool _resolve;
        //Torvadex@end

        //Torvadex@begin: Properties
        public long? NotificationCode
        {
            get { return _notificationCode; }
            set { _notificationCode = value; }
        }

        public bool ShowOnlyUnread
        {
            get { return _showOnlyUnread; }
            set { _showOnlyUnread = value; }
        }

        public bool ShowNotificationSteps
        {
            get { return _showNotificationSteps; }
            set { _showNotificationSteps = value; }
        }

        public bool ShowNotificationChanges
        {
            get { return _showNotificationChanges; }
            set { _showNotificationChanges = value; }
        }

        public bool Resolve
        {
            get { return _resolve; }
            set { _resolve = value; }
        }

        //Torvadex@end
    }

    //Torvadex@begin: AssemblyConstruct
    //Torvadex@end
}
//Torvadex@begin: End
