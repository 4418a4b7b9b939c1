using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Torvadex.Torvadex.VO.Forms
{
    /// <summary>
    /// The cells that restrict a source, serialized as a collection contract like its pages.
    /// </summary>
    [CollectionDataContract]
    public class MultiFormSourceRestrictionCollectionVO : List<MultiFormSourcePageVO>
    {
    }
}
