/*
 * Extends the cell context query with the value detail rows of the cell and a flag saying whether
 * those details were deleted.
 */
using System.Collections.Generic;
using MelveRo.Model.DTO.WorksheetDTO;

namespace MelveRo.Model.DTO.FormDTO
{
  public class FormCellBreakdownGetDTQ : FormCellContextDTQ
  {
    public List<WorksheetTabSourceRowCellValueDetailVO> CellValueDetails { get; set; }

    public bool IsCellValueDetailsDeleted { get; set; }
  }
}
