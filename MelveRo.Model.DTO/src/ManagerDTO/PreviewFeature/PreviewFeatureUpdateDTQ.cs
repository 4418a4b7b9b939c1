using MelveRo.Infrastructure.DTO.InfrastructureDTO;
//Torvadex@begin: Reference
//Torvadex@end

namespace MelveRo.Model.DTO.ManagerDTO.PreviewFeature
{
    //Torvadex@begin: Class
    public class PreviewFeatureUpdateDTQ : QueryDTO
    {
        //Torvadex@begin: Properties
        public string Code { get; set; }

        /// <summary>
        /// Checked is nullable, so an update can leave the flag out.
        /// </summary>
        public bool? Checked { get; set; }

        //Torvadex@end

        //Torvadex@begin: Methods
        //Torvadex@end
    }

    //Torvadex@begin: AssemblyConstruct
    //Torvadex@end
}
//Torvadex@begin: End
