using MelveRo.Infrastructure.DTO.InfrastructureDTO;
using System;
//Torvadex@begin: Reference
//Torvadex@end

namespace MelveRo.Model.DTO.ManagerDTO.Tai
{
    /// <summary>
    /// Parameters for get prompts
    /// </summary>
    //Torvadex@begin: Class
    public class TaiGetPromptsDTQ : QueryDTO
    {
        //Torvadex@begin: Properties
        public int Type { get; set; }

        public int Category { get; set; }

        public int Location { get; set; }

        public int CultureLCID { get; set; }

        /// <summary>
        /// FillImage is a public field with default true, not a property.
        /// </summary>
        public bool FillImage = true;
        //Torvadex@end
    }

    //Torvadex@begin: AssemblyConstruct
    //Torvadex@end
}
//Torvadex@begin: End
