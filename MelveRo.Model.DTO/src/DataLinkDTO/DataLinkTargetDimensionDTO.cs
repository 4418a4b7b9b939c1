using System.Collections.Generic;

namespace MelveRo.Model.DTO.DataLinkDTO
{
    /// <summary>
    /// Data Transfer Object of <see cref="DataLinkTargetDimensionDTO"/>
    /// </summary>
    public class DataLinkTargetDimensionDTO
    {
        /// <summary>
        /// Gets or sets <see cref="DataLinkTargetDimensionDTO.DimensionId"/>
        /// </summary>
        public string DimensionId { get; set; }
        
        /// <summary>
        /// Gets or sets <see cref="DataLinkTargetDimensionDTO.DimensionDescription"/>
        /// </summary>
        public string DimensionDescription { get; set; }
        
        /// <summary>
        /// Gets or sets <see cref="Filters"/>
        /// </summary>
        public List<DataLinkExecutionDimensionFilterDTO> Filters { get; set; } =
            new List<DataLinkExecutionDimensionFilterDTO>();
    }
}
