/*
 * Query bundling a data table code with a filter, a whole data form, a link and a worksheet tab
 * source model.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;
using MelveRo.Model.DTO.WorksheetDTO;

namespace MelveRo.Model.DTO.DataFormDTO
{
    public class DataFormColumnLinkValuesDTQ : QueryDTO
    {
        public long DataTableCode { get; set; }

        public DataFormFilterDTO Filter { get; set; }

        public DataFormDTO DataForm { get; set; }

        public DataTableLinkVO Link { get; set; }

        public WorksheetTabSourceModelVO Model { get; set; }
    }
}
