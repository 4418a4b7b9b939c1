/*
 * Hierarchy with a code, a name and a dimension code, holding its members. Members starts as an
 * empty list.
 */
using System.Collections.Generic;

namespace MelveRo.Model.DTO.DimensionDTO;

public class DimensionHierarchyDTO
{
    public string Code { get; set; }
    public string Name { get; set; }
    public string DimensionCode { get; set; }
    public List<DimensionMemberDTO> Members { get; set; } = [];
}
