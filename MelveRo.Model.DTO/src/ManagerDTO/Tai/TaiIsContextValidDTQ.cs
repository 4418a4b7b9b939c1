using System.Collections.Generic;
using MelveRo.Infrastructure.DTO.InfrastructureDTO;
//Torvadex@begin: Reference
//Torvadex@end

namespace MelveRo.Model.DTO.ManagerDTO.Tai
{
    //Torvadex@begin: Class
    public class TaiIsContextValidDTQ : QueryDTO
    {
        //Torvadex@begin: Properties
        public string Context { get; set; }

        /// <summary>
        /// Context and Changes have the same shape as in TaiGetContextDataDTQ.
        /// </summary>
        public List<List<string>> Changes { get; set; }
        //Torvadex@end

        //Torvadex@begin: Methods
        //Torvadex@end
    }

    //Torvadex@begin: AssemblyConstruct
    //Torvadex@end
}
//Torvadex@begin: End
