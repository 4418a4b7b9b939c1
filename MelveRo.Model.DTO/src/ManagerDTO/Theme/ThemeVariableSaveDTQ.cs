using MelveRo.Infrastructure.DTO.InfrastructureDTO;
using System.Collections.Generic;
//Torvadex@begin: Reference
//Torvadex@end

namespace MelveRo.Model.DTO.ManagerDTO.Theme
{
    //Torvadex@begin: Class
    public class ThemeVariableSaveDTQ : QueryDTO
    {
        //Torvadex@begin: Protected declarations

        //Torvadex@end

        //Torvadex@begin: Properties
        public List<ThemeVariableListSaveDTQ> ThemeVariablesSave { get; set; }

        //Torvadex@end

        //Torvadex@begin: Methods
        //Torvadex@end
    }

    //Torvadex@begin: AssemblyConstruct
    //Torvadex@end
}
//Torvadex@begin: End
