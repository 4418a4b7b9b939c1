//Torvadex@begin: Reference
//Torvadex@end

namespace MelveRo.Model.DTO.ManagerDTO.Theme
{
    //Torvadex@begin: Class
    public class ThemeVariableDTO
    {
        //Torvadex@begin: Properties
        public string Variable { get; set; }

        public string Value { get; set; }

        public string Comment { get; set; }

        /// <summary>
        /// IsComment marks an entry that carries a comment, with Comment holding its text.
        /// </summary>
        public bool IsComment { get; set; }
        //Torvadex@end

        //Torvadex@begin: Methods
        //Torvadex@end
    }

    //Torvadex@begin: AssemblyConstruct
    //Torvadex@end
}
//Torvadex@begin: End
