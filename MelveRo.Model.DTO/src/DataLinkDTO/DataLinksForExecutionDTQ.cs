namespace MelveRo.Model.DTO.DataLinkDTO
{
    using MelveRo.Infrastructure.DTO.InfrastructureDTO;

    /// <summary>
    /// Gets data links for execution filtered by application.
    /// </summary>
    public class DataLinksForExecutionDTQ : QueryDTO
    {
        /// <summary>
        /// Gets or sets <see cref="SelectedDataLinkId"/>
        /// </summary>
        public int SelectedDataLinkId { get; set; }
    }
}
