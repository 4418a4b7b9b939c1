//Torvadex@begin: Reference
//Torvadex@end

namespace MelveRo.Model.DTO.ManagerDTO.Provider
{
    //Torvadex@begin: Class
    public class ClaimVO
    {
        //Torvadex@begin: Properties
        public string Name { get; set; }

        /// <summary>
        /// The collection is created here and has no setter, so it is never null and cannot be
        /// replaced.
        /// </summary>
        public ClaimAttributeCollectionVO Attributes { get; } = new ClaimAttributeCollectionVO();
        //Torvadex@end

        //Torvadex@begin: Methods
        //Torvadex@end
    }

    //Torvadex@begin: AssemblyConstruct
    //Torvadex@end
}
//Torvadex@begin: End
