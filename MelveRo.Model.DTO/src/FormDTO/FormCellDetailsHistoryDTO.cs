/*
 * One history entry for cell details: a date, an optional user code, a user name and the detail
 * text.
 */
using System;

namespace MelveRo.Model.DTO.FormDTO
{
  public class FormCellDetailsHistoryDTO
  {
    public DateTime Date { get; set; }
    public long? UserCode { get; set; }
    public string UserName { get; set; }
    public string Details { get; set; }
  }
}
