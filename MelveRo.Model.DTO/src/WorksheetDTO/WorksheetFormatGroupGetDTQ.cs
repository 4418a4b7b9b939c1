/*
 * Query carrying one integer format group code.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;

namespace MelveRo.Model.DTO.WorksheetDTO
{
    public class WorksheetFormatGroupGetDTQ : QueryDTO
    {
        public int GroupCode { get; set; }
    }
}
