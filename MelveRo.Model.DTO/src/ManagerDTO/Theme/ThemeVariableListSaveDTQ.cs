using MelveRo.Infrastructure.DTO.InfrastructureDTO;
using System.Collections.Generic;
//Torvadex@begin: Reference
//Torvadex@end

namespace MelveRo.Model.DTO.ManagerDTO.Theme
{
    //Torvadex@begin: Class
    public class ThemeVariableListSaveDTQ : QueryDTO
    {
        //Torvadex@begin: Properties
        public long? Code { get; set; }

        /// <summary>
        /// Code is nullable, so an entry can come without an existing theme code.
        /// </summary>
        public string Name { get; set; }

        public string Description { get; set; }

        /// <summary>
        /// Variables are grouped by category here, not sent as a flat list of ThemeVariableDTO.
        /// </summary>
        public List<ThemeViewCategoryDTO> Variables { get; set; }

        //Torvadex@end

        //Torvadex@begin: Methods
        //Torvadex@end
    }

    //Torvadex@begin: AssemblyConstruct
    //Torvadex@end
}
//Torvadex@begin: End
