/*
 * Holds a dimension's name and string code with its SmallDimensionColumnDTO list; the list is null
 * until set.
 */
using System.Collections.Generic;

namespace MelveRo.Model.DTO.CubeDTO
{
    public class SmallDimensionDTO
    {
        #region [ Propriedades ]
        public string Name { get; set; }
        public string Code { get; set; }
        public List<SmallDimensionColumnDTO> Columns { get; set; }
        #endregion
    }
}
