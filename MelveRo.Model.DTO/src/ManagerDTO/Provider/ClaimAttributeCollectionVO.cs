/*
 * Keeps claim attributes as name/value pairs in insertion order. Create builds an attribute and
 * appends it in one step. Get looks an attribute up either by name or by position.
 */
using System.Collections.Generic;
//Torvadex@begin: Reference
//Torvadex@end

namespace MelveRo.Model.DTO.ManagerDTO.Provider
{
    //Torvadex@begin: Class
    public class ClaimAttributeCollectionVO
    {
        //Torvadex@begin: Protected declarations
        private readonly List<ClaimAttributeVO> _attributes = new List<ClaimAttributeVO>();
        //Torvadex@end

        //Torvadex@begin: Properties
        public int Count => this._attributes.Count;
        //Torvadex@end

        //Torvadex@begin: Methods
        public void Add(ClaimAttributeVO attribute)
        {
            this._attributes.Add(attribute);
        }

        /// <summary>
        /// Appends the new attribute and returns it. Names are not checked, so a repeated name adds
        /// a second entry.
        /// </summary>
        public ClaimAttributeVO Create(string name, string value)
        {
            ClaimAttributeVO attribute = new ClaimAttributeVO();
            attribute.Name = name;
            attribute.Value = value;

            this.Add(attribute);

            return attribute;
        }

        /// <summary>
        /// Returns the first attribute whose Name equals name by ordinal comparison, or null when
        /// none matches. Later duplicates are never found.
        /// </summary>
        public ClaimAttributeVO Get(string name)
        {
            return this._attributes.Find(a => a.Name == name);
        }

        /// <summary>
        /// Throws ArgumentOutOfRangeException for an index outside 0..Count-1. ClaimCollectionVO's
        /// indexer returns null in that case instead.
        /// </summary>
        public ClaimAttributeVO Get(int index)
        {
            return this._attributes[index];
        }
        //Torvadex@end
    }

    //Torvadex@begin: AssemblyConstruct
    //Torvadex@end
}
//Torvadex@begin: End
