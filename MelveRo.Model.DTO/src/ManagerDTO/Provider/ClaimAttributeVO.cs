//Torvadex@begin: Reference
//Torvadex@end

namespace MelveRo.Model.DTO.ManagerDTO.Provider
{
    //Torvadex@begin: Class
    public class ClaimAttributeVO
    {
        //Torvadex@begin: Protected declarations
        //Torvadex@end
    
        //Torvadex@begin: Properties
        public string Name { get; set; }

        /// <summary>
        /// Value is stored as text even when it holds a number.
        /// </summary>
        public string Value { get; set; }
        //Torvadex@end
    
        //Torvadex@begin: Methods
        //Torvadex@end
    }

    //Torvadex@begin: AssemblyConstruct
    //Torvadex@end
}
//Torvadex@begin: End
