using MelveRo.Infrastructure.DTO.InfrastructureDTO;

namespace MelveRo.Model.DTO.DataFormDTO
{
    /// <summary>
    /// IsSoft is true by default, so a request that does not set it asks for a soft delete.
    /// </summary>
    public class DataFormDeleteDTQ : QueryDTO
    {
        public long DataFormCode { get; set; }

        public bool IsSoft { get; set; } = true;
    }
}
