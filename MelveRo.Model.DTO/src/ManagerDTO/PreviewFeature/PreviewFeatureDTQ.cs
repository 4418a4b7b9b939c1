using MelveRo.Infrastructure.DTO.InfrastructureDTO;
//Torvadex@begin: Reference
//Torvadex@end

namespace MelveRo.Model.DTO.ManagerDTO.PreviewFeature
{
    //Torvadex@begin: Class
    public class PreviewFeatureDTQ : QueryDTO
    {
        //Torvadex@begin: Properties
        public string Code { get; set; }

        //Torvadex@end

        //Torvadex@begin: Methods
        //Torvadex@end
    }

    //Torvadex@begin: AssemblyConstruct
    //Torvadex@end
}
//Torvadex@begin: End
