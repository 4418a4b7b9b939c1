/*
 * Query input for reading detail-value audit records of several cells, naming the cell IDs, their
 * dimensions, the audit table and a detail value type given as a string.
 */
using System.Collections.Generic;
using MelveRo.Infrastructure.DTO.InfrastructureDTO;
using Torvadex.Torvadex.VO.Administration;
using Torvadex.Torvadex.VO.Forms;

namespace MelveRo.Model.DTO.FormDTO
{
  public class FormCellDetailValuesAuditGetDTQ : QueryDTO
  {
    public List<CellIDVO> Ids { get; set; }
    public List<DimensionVO> Dimensions { get; set; }
    public string CubeFactDetailAuditTableName { get; set; }
    public string CellDetailValueType { get; set; }
  }
}
