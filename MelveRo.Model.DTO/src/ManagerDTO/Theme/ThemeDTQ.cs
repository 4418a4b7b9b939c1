using MelveRo.Infrastructure.DTO.InfrastructureDTO;
//Torvadex@begin: Reference
//Torvadex@end

namespace MelveRo.Model.DTO.ManagerDTO.Theme
{
    //Torvadex@begin: Class
    public class ThemeDTQ : QueryDTO
    {
        //Torvadex@begin: Properties
        public long? Code { get; set; }

        //Torvadex@end

        //Torvadex@begin: Methods
        //Torvadex@end
    }

    //Torvadex@begin: AssemblyConstruct
    //Torvadex@end
}
//Torvadex@begin: End
