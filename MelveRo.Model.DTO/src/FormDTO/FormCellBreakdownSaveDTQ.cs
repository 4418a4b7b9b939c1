/*
 * Extends the cell context query with the list of detail value lines to save for the cell.
 */
using System.Collections.Generic;
using Torvadex.Torvadex.VO.Forms;

namespace MelveRo.Model.DTO.FormDTO
{
  public class FormCellBreakdownSaveDTQ : FormCellContextDTQ
  {
    public List<CellValueDetailVO> ValueDetails { get; set; }
  }
}
