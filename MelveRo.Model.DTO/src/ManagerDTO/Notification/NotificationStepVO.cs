using System;
using System.Text.Json.Serialization;
//Torvadex@begin: Reference
//Torvadex@end

namespace MelveRo.Model.DTO.ManagerDTO.Notification
{
    //Torvadex@begin: Class
    public class NotificationStepVO
    {
        //Torvadex@begin: Properties
        public long Code { get; set; }
        
        public int? TypeCode { get; set; }
        
        public string Message { get; set; }
        
        public string ObjectName { get; set; }
        
        /// <summary>
        /// End is null while a step has not finished.
        /// </summary>
        public DateTime? End { get; set;}
        //Torvadex@end

        //Torvadex@begin: Methods
        //Torvadex@end
    }

    //Torvadex@begin: AssemblyConstruct
    //Torvadex@end
}
//Torvadex@begin: End
