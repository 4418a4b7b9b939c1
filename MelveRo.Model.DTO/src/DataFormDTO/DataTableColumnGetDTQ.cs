/*
 * Query holding only a data table code, which defaults to zero.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;

namespace MelveRo.Model.DTO.DataFormDTO
{
    public class DataTableColumnGetDTQ : QueryDTO
    {
        public int DataTableCode { get; set; }
    }
}
