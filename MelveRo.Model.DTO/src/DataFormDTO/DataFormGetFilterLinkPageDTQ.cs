/*
 * Query object pairing a data table code, kept as a string, with one filter DTO.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;

namespace MelveRo.Model.DTO.DataFormDTO
{
    public class DataFormGetFilterLinkPageDTQ : QueryDTO
    {
        public string DataTableCode { get; set; }
        public DataFormFilterDTO Filter { get; set; }
    }
}
