using System;
using MelveRo.Infrastructure.DTO.InfrastructureDTO;
using Torvadex.Torvadex.VO.Storage;
//Torvadex@begin: Reference
//Torvadex@end

namespace MelveRo.Model.DTO.ManagerDTO.Storage
{
    //Torvadex@begin: Class
    public class StorageVO
    {
        //Torvadex@begin: Properties
        public int Code { get; set; }

        /// <summary>
        /// Type uses the StorageType enum, while StorageDTO keeps the storage type as int.
        /// </summary>
        public StorageType Type { get; set; }

        public string Name { get; set; }

        public string Detail { get; set; }

        /// <summary>
        /// Configuration is a single opaque string that this class does not parse.
        /// </summary>
        public string Configuration { get; set; }
        //Torvadex@end
    }

    //Torvadex@begin: AssemblyConstruct
    //Torvadex@end
}
//Torvadex@begin: End
