using MelveRo.Infrastructure.DTO.InfrastructureDTO;

namespace MelveRo.Model.DTO.DataLinkDTO
{
    /// <summary>
    /// Update Data Link DTQ
    /// </summary>
    public class DataLinkUpdateDTQ : QueryDTO
    {
        /// <summary>
        /// Gets or sets <see cref="Code"/>
        /// </summary>
        public long Code { get; set; }
        
        /// <summary>
        /// Gets or sets <see cref="Name"/>
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets <see cref="Description"/>
        /// </summary>
        public string Description { get; set; }
    }
}
