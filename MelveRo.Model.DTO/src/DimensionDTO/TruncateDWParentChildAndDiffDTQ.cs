/*
 * Query naming a DimensionVO, with two truncate flags.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;
using Torvadex.Torvadex.VO.Administration;

namespace MelveRo.Model.DTO.DimensionDTO;

public class TruncateDWParentChildAndDiffDTQ : QueryDTO
{
    public DimensionVO Dimension { get; set; }
    /// <summary>
    /// Both flags default to true, so a caller clears one to skip that truncate.
    /// </summary>
    public bool TruncateParent { get; set; } = true;
    public bool TruncateDiff { get; set; } = true;
    
}
