/*
 * Query input that carries a single form value object for conversion.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;
using Torvadex.Torvadex.VO.Forms;

namespace MelveRo.Model.DTO.FormDTO
{
  public class FormConvertDTQ : QueryDTO
  {
    public FormVO Form { get; set; }
  }
}
