/*
 * Carries a single FormVO in a query derived from QueryDTO.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;
using Torvadex.Torvadex.VO.Administration;
using Torvadex.Torvadex.VO.Forms;

namespace MelveRo.Model.DTO.WorksheetDTO
{
    public class WorksheetFormCubeFormatGroupSaveDTQ : QueryDTO
    {
        public FormVO Form { get; set; }
    }
}
