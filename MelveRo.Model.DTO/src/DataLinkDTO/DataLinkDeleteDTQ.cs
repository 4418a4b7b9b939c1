using MelveRo.Infrastructure.DTO.InfrastructureDTO;

namespace MelveRo.Model.DTO.DataLinkDTO
{
    /// <summary>
    /// Query to delete the link with this code.
    /// </summary>
    public class DataLinkDeleteDTQ : QueryDTO
    {
        public long Code { get; set; }
    }
}
