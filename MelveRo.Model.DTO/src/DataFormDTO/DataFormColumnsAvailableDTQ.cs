/*
 * Query carrying a data table object and a flag asking for long column names.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;

namespace MelveRo.Model.DTO.DataFormDTO
{
    public class DataFormColumnsAvailableDTQ : QueryDTO
    {
        public DataTableVO DataTable { get; set; }

        public bool IncludeLongNames { get; set; }
    }
}
