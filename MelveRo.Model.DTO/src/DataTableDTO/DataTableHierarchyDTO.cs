/*
 * Summary of a data table: its code, name and type, an identity column's code and name, and its
 * columns as int-name pairs.
 */
using System.Collections.Generic;
using MelveRo.Model.DTO.DataFormDTO;

namespace MelveRo.Model.DTO.DataTableDTO;

public class DataTableHierarchyDTO
{
    public int Code { get; set; }
    public string Name { get; set; }
    public DataTableType Type { get; set; }
    public int IdentityCode { get; set; }
    public string IdentityName { get; set; }
    public List<KeyValuePair<int, string>> Columns { get; set; }
}
