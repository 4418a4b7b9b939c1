/*
 * Query carrying a Group string and a user login string.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;

namespace MelveRo.Model.DTO.WorksheetDTO
{
    public class WorksheetFormatGroupSaveDTQ : QueryDTO
    {
        public string Group { get; set; }
        public string UserLogin { get; set; }
    }
}
