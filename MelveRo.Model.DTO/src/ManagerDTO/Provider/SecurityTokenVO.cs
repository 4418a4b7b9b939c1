//Torvadex@begin: Reference
//Torvadex@end

namespace MelveRo.Model.DTO.ManagerDTO.Provider
{
    //Torvadex@begin: Class
    public class SecurityTokenVO
    {
        //Torvadex@begin: Properties
        public string Id { get; set; }

        public string Data { get; set; }

        /// <summary>
        /// Claims has no setter; callers add claims through the collection and cannot swap it.
        /// </summary>
        public ClaimCollectionVO Claims { get; } = new ClaimCollectionVO();
        //Torvadex@end

        //Torvadex@begin: Methods
        //Torvadex@end
    }

    //Torvadex@begin: AssemblyConstruct
    //Torvadex@end
}
//Torvadex@begin: End
