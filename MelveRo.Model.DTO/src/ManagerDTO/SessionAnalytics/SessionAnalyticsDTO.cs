using System.Collections.Generic;
//Torvadex@begin: Reference
//Torvadex@end

namespace MelveRo.Model.DTO.ManagerDTO.SessionAnalytics
{
    //Torvadex@begin: Class
    public class SessionAnalyticsDTO
    {
        //Torvadex@begin: Properties
        public bool Enabled { get; set; }

        public string ProjectID { get; set; }

        /// <summary>
        /// Properties starts empty, so callers can add entries without a null check.
        /// </summary>
        public Dictionary<string, string> Properties { get; set; } = new Dictionary<string, string>();
        //Torvadex@end

        //Torvadex@begin: Methods
        //Torvadex@end
    }

    //Torvadex@begin: AssemblyConstruct
    //Torvadex@end
}
//Torvadex@begin: End
