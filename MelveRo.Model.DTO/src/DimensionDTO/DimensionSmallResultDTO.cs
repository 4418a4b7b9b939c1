/*
 * Dimension summary holding an id, a description, and lists of hierarchies and flat members. It
 * can be cast from a Torvadex DimensionVO.
 */
using System.Collections.Generic;
using Torvadex.Torvadex.VO.Administration;

namespace MelveRo.Model.DTO.DimensionDTO;

public class DimensionSmallResultDTO
{
    public string DimensionId { get; set; }
    public string DimensionDescription { get; set; }

    public List<DimensionHierarchyDTO> Hierarchies { get; set; } = [];
    public List<DimensionMemberDTO> AllHierarchiesMembersFlat { get; set; } = [];
    
    public static explicit operator DimensionSmallResultDTO(DimensionVO dimension)
    {
        // The cast fills only the id and description, using getId and getName. Hierarchies and
        // AllHierarchiesMembersFlat stay the empty lists from their initializers.
        DimensionSmallResultDTO dimensionSmallResult = new DimensionSmallResultDTO
        {
            DimensionId = dimension.getId(),
            DimensionDescription = dimension.getName(),
            
        };
       
        return dimensionSmallResult; 
    }
}
