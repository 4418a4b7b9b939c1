/*
 * Compact application view holding a name, an integer code and a list of SmallDimensionDTO
 * entries, which is null until set.
 */
using System.Collections.Generic;

namespace MelveRo.Model.DTO.CubeDTO
{
    public class SmallApplicationDTO
    {
        #region [ Propriedades ]
        public string Name { get; set; }
        public int Code { get; set; }
        public List<SmallDimensionDTO> Dimensions { get; set; }
        #endregion
    }
}
