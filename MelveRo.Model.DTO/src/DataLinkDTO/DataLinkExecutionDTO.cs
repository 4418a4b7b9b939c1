using System.Collections.Generic;

namespace MelveRo.Model.DTO.DataLinkDTO
{

    /// <summary>
    /// Result listing the links available for a target application and the dimension filters of
    /// that target. Both lists start empty, never null.
    /// </summary>
    public class DataLinkExecutionDTO
    {
        /// <summary>
        /// Gets or sets <see cref="DataLinkExecutionDTO.TargetApplicationCode"/>
        /// </summary>
        public long TargetApplicationCode { get; set; }
        
        /// <summary>
        /// Gets or sets <see cref="AvailableDataLinks"/>
        /// </summary>
        public List<DataLinkSmallDTO> AvailableDataLinks { get; set; } = new List<DataLinkSmallDTO>();
        
        /// <summary>
        /// Gets or sets <see cref="TargetApplicationDimensions"/>
        /// </summary>
        public List<DataLinkTargetDimensionDTO> TargetApplicationDimensions { get; set; } =
            new List<DataLinkTargetDimensionDTO>();
    }
}
