/*
 * Describes a form cell for display: whether it is editable, the reason, its description text, and
 * context rows as nested string lists.
 */
using System.Collections.Generic;

namespace MelveRo.Model.DTO.FormDTO
{
  public class FormCellDescriptionDTO
  {
    public bool Editable { get; set; }
    public string EditableReason { get; set; }
    public string Description { get; set; }
    public List<List<string>> ContextInformation { get; set; }
  }
}
