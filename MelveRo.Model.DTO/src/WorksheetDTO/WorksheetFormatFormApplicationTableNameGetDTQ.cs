/*
 * Query whose only member is an integer application code.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;

namespace MelveRo.Model.DTO.WorksheetDTO
{
    public class WorksheetFormatFormApplicationTableNameGetDTQ : QueryDTO
    {
        public int ApplicationCode { get; set; }
    }
}
