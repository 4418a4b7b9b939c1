using System.Collections.Generic;
using MelveRo.Infrastructure.DTO.InfrastructureDTO;
//Torvadex@begin: Reference
//Torvadex@end

namespace MelveRo.Model.DTO.ManagerDTO.Tai
{
    //Torvadex@begin: Class
    public class TaiGetContextDataDTQ : QueryDTO
    {
        //Torvadex@begin: Properties
        public string Context { get; set; }

        /// <summary>
        /// Changes is a list of string rows with no fixed width in this class.
        /// </summary>
        public List<List<string>> Changes { get; set; }

        public bool IncludePages { get; set; }

        public int Length { get; set; }

        /// <summary>
        /// OutputFormat defaults to "JSON" and OutputType to "table" when the caller sends neither.
        /// </summary>
        public string OutputFormat { get; set; } = "JSON";

        public string OutputType { get; set; } = "table";
        //Torvadex@end

        //Torvadex@begin: Methods
        //Torvadex@end
    }

    //Torvadex@begin: AssemblyConstruct
    //Torvadex@end
}
//Torvadex@begin: End
