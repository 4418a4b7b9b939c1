/*
 * Extends the cell context query with the text value to save and a mention context for it.
 */
using MelveRo.Model.DTO.MentionDTO;

namespace MelveRo.Model.DTO.FormDTO
{
  public class FormCellDetailsSaveDTQ : FormCellContextDTQ
  {
    public string Value { get; set; }
    public MentionFormContextDTO MentionContext { get; set; }
  }
}
