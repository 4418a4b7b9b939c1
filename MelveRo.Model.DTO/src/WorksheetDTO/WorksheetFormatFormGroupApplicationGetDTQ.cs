/*
 * Query carrying an application code and a form format group code, both integers that default to
 * zero.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;
using Torvadex.Torvadex.VO.Administration;
using Torvadex.Torvadex.VO.Forms;

namespace MelveRo.Model.DTO.WorksheetDTO
{
    public class WorksheetFormatFormGroupApplicationGetDTQ : QueryDTO
    {
        public int ApplicationCode { get; set; }
        public int FormFormatGroupCode { get; set; }
    }
}
