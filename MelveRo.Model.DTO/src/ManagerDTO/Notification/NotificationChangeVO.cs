using System;
using System.Text.Json.Serialization;
//Torvadex@begin: Reference
//Torvadex@end

namespace MelveRo.Model.DTO.ManagerDTO.Notification
{
    //Torvadex@begin: Class
    public class NotificationChangeVO
    {
        //Torvadex@begin: Properties
        public long Code { get; set; }

        /// <summary>
        /// Type name
        /// </summary>
        public string Type { get; set; }

        /// <summary>
        /// Element, member or time path
        /// </summary>
        public string Name { get; set; }
        
        /// <summary>
        /// The before and after values are text, whatever the type of the changed item.
        /// </summary>
        public string ValueBefore { get; set; }
        
        public string ValueAfter { get; set; }

        /// <summary>
        /// QualityStatus sets the quality of each change on its own.
        /// </summary>
        public NotificationCubeChangesQualityStatusEnum QualityStatus { get; set; }
        //Torvadex@end
    }

    //Torvadex@begin: AssemblyConstruct
    //Torvadex@end
}
//Torvadex@begin: End
