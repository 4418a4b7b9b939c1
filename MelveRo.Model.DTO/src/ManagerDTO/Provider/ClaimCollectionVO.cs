using System.Collections.Generic;
//Torvadex@begin: Reference
//Torvadex@end

namespace MelveRo.Model.DTO.ManagerDTO.Provider
{
    //Torvadex@begin: Class
    public class ClaimCollectionVO
    {
        //Torvadex@begin: Protected declarations
        private readonly List<ClaimVO> _claims = new List<ClaimVO>();
        //Torvadex@end

        //Torvadex@begin: Properties
        public int Count => this._claims.Count;
        //Torvadex@end

        //Torvadex@begin: Methods
        public ClaimVO this[int index] => index < 0 || index >= this._claims.Count ? null : this._claims[index];

        public void Add(ClaimVO claim)
        {
            this._claims.Add(claim);
        }

        /// <summary>
        /// Creates a claim with no attributes, adds it to the collection and returns it for
        /// filling.
        /// </summary>
        public ClaimVO Create(string name)
        {
            ClaimVO claim = new ClaimVO();
            claim.Name = name;
            
            this.Add(claim);
            
            return claim;
        }
        //Torvadex@end
    }

    //Torvadex@begin: AssemblyConstruct
    //Torvadex@end
}
//Torvadex@begin: End
