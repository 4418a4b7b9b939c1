using System.Collections.Generic;
using MelveRo.Infrastructure.DTO.InfrastructureDTO;

namespace MelveRo.Model.DTO.FormDTO
{
  /// <summary>
  /// Base of the requests about one cell of a form, keyed by its context (dimension to member).
  /// </summary>
  public class FormCellContextDTQ : QueryDTO
  {
    public Dictionary<string, string> Context { get; set; }
  }
}
