/*
 * Dimension member that nests child members recursively. Members starts empty, so a leaf has an
 * empty list, not null.
 */
using System.Collections.Generic;

namespace MelveRo.Model.DTO.DimensionDTO;

public class DimensionMemberDTO
{
    public string Code { get; set; }
    public string Name { get; set; }
    public int HierarchyCode { get; set; }
    public List<DimensionMemberDTO> Members { get; set; } = [];
}
