using MelveRo.Infrastructure.DTO.InfrastructureDTO;

namespace MelveRo.Model.DTO.DataLinkDTO
{
    /// <summary>
    /// Same shape as DataLinkDimensionMappingWorksheetDTQ, without DataLinkId. It asks for members
    /// matched by name between two dimensions.
    /// </summary>
    public class
        DataLinkMatchByNameDTQ : QueryDTO
    {
        /// <summary>
        /// Gets or sets <see cref="DataLinkDimensionMappingWorksheetDTQ.SourceDimension"/>
        /// </summary>
        public string SourceDimension { get; set; }

        /// <summary>
        /// Gets or sets <see cref="DataLinkDimensionMappingWorksheetDTQ.SourceApplication"/>
        /// </summary>
        public long SourceApplication { get; set; }

        /// <summary>
        /// Gets or sets <see cref="DataLinkDimensionMappingWorksheetDTQ.DestinationDimension"/>
        /// </summary>
        public string DestinationDimension { get; set; }

        /// <summary>
        /// Gets or sets <see cref="DataLinkDimensionMappingWorksheetDTQ.DestinationApplication"/>
        /// </summary>
        public long DestinationApplication { get; set; }
    }
}
