/*
 * Query input for reading a cell's breakdown detail, naming the cell, its dimensions and the fact
 * detail table to read from.
 */
using System.Collections.Generic;
using MelveRo.Infrastructure.DTO.InfrastructureDTO;
using Torvadex.Torvadex.VO.Administration;
using Torvadex.Torvadex.VO.Forms;

namespace MelveRo.Model.DTO.FormDTO
{
  public class FormCellBreakdownDetailGetDTQ : QueryDTO
  {
    public CellDetailVO CellDetail { get; set; }
    public List<DimensionVO> Dimensions { get; set; }
    public string CubeFactDetailTableName { get; set; }
  }
}
