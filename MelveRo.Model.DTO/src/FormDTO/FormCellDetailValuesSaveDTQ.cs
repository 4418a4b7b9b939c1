/*
 * Query input for saving a cell's detail values, naming the cell, its dimensions, the fact detail
 * table and the audit table that goes with it.
 */
using System.Collections.Generic;
using MelveRo.Infrastructure.DTO.InfrastructureDTO;
using Torvadex.Torvadex.VO.Administration;
using Torvadex.Torvadex.VO.Forms;

namespace MelveRo.Model.DTO.FormDTO
{
  public class FormCellDetailValuesSaveDTQ : QueryDTO
  {
    public CellDetailVO CellDetail { get; set; }
    public List<DimensionVO> Dimensions { get; set; }
    public string CubeFactDetailTableName { get; set; }
    public string CubeFactDetailAuditTableName { get; set; }
  }
}
