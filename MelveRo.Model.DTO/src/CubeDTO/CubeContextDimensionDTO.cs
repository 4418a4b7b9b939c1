using MelveRo.Model.DTO.FormDTO;
using System.Collections.Generic;

namespace MelveRo.Model.DTO.CubeDTO
{
    /// <summary>
    /// Represents data transfer object for cube context dimension.
    /// </summary>
    public class CubeContextDimensionDTO
    {
        /// <summary>
        /// Starts empty rather than null, so callers can add filters without a null check.
        /// </summary>
        public List<FormFilterDTO> FormFilters { get; set; } = new List<FormFilterDTO>();
    }
}
