/*
 * Carries one audit trail entry for a form cell: the update date, the user name, the update type
 * and its display text, a value and a subtotal.
 */
using System;
using Torvadex.Torvadex.VO.Forms;

namespace MelveRo.Model.DTO.FormDTO
{
  public class FormCellAuditingTrailDTO
  {
    /// <summary>
    /// Nullable, so an entry may have no update date.
    /// </summary>
    public DateTime? UpdateDate { get; set; }
    public string UserName { get; set; }
    public FactUpdateType UpdateType { get; set; }
    public string UpdateTypeDisplay { get; set; }
    public decimal Value { get; set; }
    public decimal Subtotal { get; set; }
  }
}
