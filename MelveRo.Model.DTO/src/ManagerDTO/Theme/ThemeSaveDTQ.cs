using MelveRo.Infrastructure.DTO.InfrastructureDTO;
//Torvadex@begin: Reference
//Torvadex@end

namespace MelveRo.Model.DTO.ManagerDTO.Theme
{
    //Torvadex@begin: Class
    public class ThemeSaveDTQ : QueryDTO
    {
        //Torvadex@begin: Protected declarations

        //Torvadex@end

        //Torvadex@begin: Properties
        public ThemeDTO Theme { get; set; }

        /// <summary>
        /// ThemeCode is nullable, separate from Theme.Code, so a request can carry no code at all.
        /// </summary>
        public long? ThemeCode { get; set; }

        //Torvadex@end

        //Torvadex@begin: Methods
        //Torvadex@end
    }

    //Torvadex@begin: AssemblyConstruct
    //Torvadex@end
}
//Torvadex@begin: End
