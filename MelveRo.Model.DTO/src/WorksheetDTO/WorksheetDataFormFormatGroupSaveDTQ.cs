/*
 * Carries one integer data form code in a query.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;

namespace MelveRo.Model.DTO.WorksheetDTO
{
    public class WorksheetDataFormFormatGroupSaveDTQ : QueryDTO
    {
        public int DataFormCode { get; set; }
    }
}
