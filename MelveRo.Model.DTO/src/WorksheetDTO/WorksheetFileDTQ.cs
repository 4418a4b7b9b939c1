/*
 * Query naming a worksheet by Type, a long TypeCode and a long InstanceCode, with a filter that
 * may be null.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;

namespace MelveRo.Model.DTO.WorksheetDTO
{
    public class WorksheetFileDTQ : QueryDTO
    {
        public string Type { get; set; }
        public long TypeCode { get; set; }
        public long InstanceCode { get; set; }
        public WorksheetFilterDTO Filter { get; set; }
    }
}
