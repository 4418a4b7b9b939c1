/*
 * Query naming a data table by string code, plus a flag for including the default page filter.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;

namespace MelveRo.Model.DTO.DataFormDTO
{
    public class DataFormAvailableColumnDTQ : QueryDTO
    {
        public string DataTableCode { get; set; }
        public bool IncludeDefaultPageFilter { get; set; }
    }
}
