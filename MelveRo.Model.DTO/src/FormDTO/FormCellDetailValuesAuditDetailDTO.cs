/*
 * Wraps a list of a cell's detail value lines, with no logic of its own.
 */
using System.Collections.Generic;
using Torvadex.Torvadex.VO.Forms;

namespace MelveRo.Model.DTO.FormDTO
{
  public class FormCellDetailValuesAuditDetailDTO
  {
    public List<CellValueDetailVO> ValueDetails { get; set; }
  }
}
