/*
 * Query object built on QueryDTO that carries a data table, a data form and a filter together in
 * one request.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;

namespace MelveRo.Model.DTO.DataFormDTO
{
    public class DataTableFilterGetDTQ : QueryDTO
    {
        public DataTableVO DataTable
        {
            get; set;
        }

        public DataFormDTO DataForm
        {
            get; set;
        }

        public DataTableFilterDTO Filter
        {
            get; set;
        }
    }
}
