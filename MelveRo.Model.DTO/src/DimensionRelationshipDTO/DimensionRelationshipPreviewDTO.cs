/*
 * Tabular preview made of headers and rows of strings, with a helper that maps each header code to
 * its column index.
 */
using System.Collections.Generic;
using System.Linq;

namespace MelveRo.Model.DTO.DimensionRelationshipDTO
{
    public class DimensionRelationshipPreviewDTO
    {
        /// <summary>
        /// Projects each header to a code/index pair in header order; for example, headers
        /// ("A",0),("B",1) yield [A→0, B→1], an empty Headers yields an empty array, and duplicate
        /// codes stay as separate pairs.
        /// </summary>
        public KeyValuePair<string, int>[] GetColumnIndexes()
        {
            return Headers.Select(x => new KeyValuePair<string, int>(x.Code, x.Index)).ToArray();
        }

        public List<DimensionRelationshipHeaderDTO> Headers { get; set; } = new List<DimensionRelationshipHeaderDTO>();

        public List<List<string>> Rows { get; set; } = new List<List<string>>();
    }
}
