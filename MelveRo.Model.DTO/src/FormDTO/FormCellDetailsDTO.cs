/*
 * Carries a cell's context as string key and value pairs, its value as text, and whether it is
 * read-only.
 */
using System.Collections.Generic;
using MelveRo.Infrastructure.DTO.InfrastructureDTO;

namespace MelveRo.Model.DTO.FormDTO
{
  public class FormCellDetailsDTO : QueryDTO
  {
    public Dictionary<string, string> Context { get; set; }
    public string Value { get; set; }
    public bool IsReadOnly { get; set; }
  }
}
