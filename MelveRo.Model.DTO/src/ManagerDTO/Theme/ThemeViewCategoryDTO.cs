using System.Collections.Generic;
//Torvadex@begin: Reference
//Torvadex@end

namespace MelveRo.Model.DTO.ManagerDTO.Theme
{
    //Torvadex@begin: Class
    public class ThemeViewCategoryDTO
    {
        //Torvadex@begin: Protected declarations

        //Torvadex@end

        //Torvadex@begin: Properties
        public string Category { get; set; }

        /// <summary>
        /// IsSimplified is a per-category flag; each variable inside carries its own Category too.
        /// </summary>
        public bool IsSimplified { get; set; }

        public List<ThemeViewVariableDTO> Variables { get; set; }
        //Torvadex@end

        //Torvadex@begin: Methods
        //Torvadex@end
    }

    //Torvadex@begin: AssemblyConstruct
    //Torvadex@end
}
//Torvadex@begin: End
