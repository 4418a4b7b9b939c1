//Torvadex@begin: Reference
//Torvadex@end

namespace MelveRo.Model.DTO.ManagerDTO.Theme
{
    //Torvadex@begin: Class
    public class ThemeViewVariableDTO
    {
        //Torvadex@begin: Properties
        public string Category { get; set; }

        public string Name { get; set; }

        public string Variable { get; set; }

        public string Value { get; set; }

        /// <summary>
        /// DefaultValue is held next to Value, so the current setting and the default travel
        /// together.
        /// </summary>
        public string DefaultValue { get; set; }
        //Torvadex@end

        //Torvadex@begin: Methods
        //Torvadex@end
    }

    //Torvadex@begin: AssemblyConstruct
    //Torvadex@end
}
//Torvadex@begin: End
