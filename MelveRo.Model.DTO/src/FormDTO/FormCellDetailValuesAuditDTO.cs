/*
 * Records who updated a cell's detail values, as first and last name, and the date of the update.
 */
using System;

namespace MelveRo.Model.DTO.FormDTO
{
  public class FormCellDetailValuesAuditDTO
  {
    public string UserFirstName { get; set; }
    public string UserLastName { get; set; }
    public DateTime DateUpdate { get; set; }

    /// <summary>
    /// Joins the two names with one space; a null part becomes empty, so a missing last name leaves
    /// a trailing space.
    /// </summary>
    public string UserFullName
    {
      get { return UserFirstName + " " + UserLastName; }
    }
  }
}
