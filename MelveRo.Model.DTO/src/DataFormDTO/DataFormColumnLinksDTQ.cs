/*
 * Query carrying a whole data table object and a page code string.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;

namespace MelveRo.Model.DTO.DataFormDTO
{
    public class DataFormColumnLinksDTQ : QueryDTO
    {
        public DataTableVO DataTable { get; set; }

        public string PageCode { get; set; }
    }
}
