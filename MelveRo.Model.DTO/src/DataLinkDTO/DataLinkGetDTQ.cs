using MelveRo.Infrastructure.DTO.InfrastructureDTO;

namespace MelveRo.Model.DTO.DataLinkDTO
{
    /// <summary>
    /// Get Data Link Properties DTQ
    /// </summary>
    public class DataLinkGetDTQ : QueryDTO
    {
        /// <summary>
        /// Gets or sets <see cref="DataLinkVO.Id"/>
        /// </summary>
        public int? Id { get; set; }

        /// <summary>
        /// Gets or sets <see cref="DataLink"/>
        /// </summary>
        public DataLinkVO DataLink { get; set; } = new DataLinkVO();
    }
}
