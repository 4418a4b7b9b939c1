/*
 * A list of source pages with a helper that builds a page from a code, name and cell, appends it
 * and returns it.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Torvadex.Torvadex.VO.Forms
{
    [CollectionDataContract]
    public class MultiFormSourcePageCollectionVO : List<MultiFormSourcePageVO>
    {
        /// <summary>
        /// Appends without looking for an existing code, so two calls with the same code give two
        /// pages.
        /// </summary>
        public MultiFormSourcePageVO Create(string code, string name, MultiFormCellVO cell)
        {
            MultiFormSourcePageVO result = new MultiFormSourcePageVO();
            result.Code = code;
            result.Name = name;
            result.Cell = cell;
            Add(result);
            return result;
        }
    }
}
