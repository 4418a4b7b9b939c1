/*
 * Query input naming a cube, a form and a form table, used to fetch cell context together with the
 * audit of its details.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;
using Torvadex.Torvadex.VO.Administration;
using Torvadex.Torvadex.VO.Forms;

namespace MelveRo.Model.DTO.FormDTO
{
  public class FormCellsContextWithDetailsAuditDTQ : QueryDTO
  {
    public CubeVO Cube { get; set; }
    public FormVO Form { get; set; }
    public FormTableVO FormTable { get; set; }
  }
}
