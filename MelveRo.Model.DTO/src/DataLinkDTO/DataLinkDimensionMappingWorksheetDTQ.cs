namespace MelveRo.Model.DTO.DataLinkDTO
{
    using MelveRo.Infrastructure.DTO.InfrastructureDTO;

    /// <summary>
    /// Action Parameters For Creating <see cref="DataLinkDimensionVO"/>
    /// </summary>
    public class DataLinkDimensionMappingWorksheetDTQ : QueryDTO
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

        /// <summary>
        ///     Gets or sets the ID of the DataLink where the dimension is being added. This property is used only
        ///     in the update step. Null if in the create step.
        /// </summary>
        public long? DataLinkId { get; set; }
    }
}
