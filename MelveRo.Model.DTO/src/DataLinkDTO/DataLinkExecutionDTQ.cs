using System.Collections.Generic;
using MelveRo.Infrastructure.DTO.InfrastructureDTO;

namespace MelveRo.Model.DTO.DataLinkDTO
{
    /// <summary>
    /// Query For Get Data Links To Execute
    /// </summary>
    public class DataLinkExecutionDTQ : QueryDTO
    {
        /// <summary>
        /// Gets or sets <see cref="TargetApplicationCode"/>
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
