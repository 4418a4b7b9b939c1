using System.ComponentModel.DataAnnotations;
using MelveRo.Infrastructure.DTO.InfrastructureDTO;
//Torvadex@begin: Reference
//Torvadex@end

namespace MelveRo.Model.DTO.ManagerDTO.Storage
{
    //Torvadex@begin: Class
    public class StorageSaveDTQ : QueryDTO
    {
        //Torvadex@begin: Properties
        public StorageVO Storage { get; set; }
        //Torvadex@end

        //Torvadex@begin: Methods
        //Torvadex@end
    }

    //Torvadex@begin: AssemblyConstruct
    //Torvadex@end
}
//Torvadex@begin: End
