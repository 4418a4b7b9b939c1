/*
 * Holds one breakdown line of a form cell, made of a description, an operation, a value and
 * string-keyed properties.
 */
using System.Collections.Generic;
using System.ComponentModel;

namespace MelveRo.Model.DTO.FormDTO
{
  public class FormCellBreakdownDTO
  {
    /// <summary>
    /// Starts with an empty Properties dictionary, so callers can add entries without checking for
    /// null.
    /// </summary>
    public FormCellBreakdownDTO()
    {
      Properties = new Dictionary<string, string>();
    }

    public string Description { get; set; }
    public string Operation { get; set; }
    public decimal Value { get; set; }
    public Dictionary<string, string> Properties { get; set; }
  }
}
