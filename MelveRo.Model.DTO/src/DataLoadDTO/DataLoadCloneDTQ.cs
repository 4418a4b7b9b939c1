/*
 * Clone query that adds a long DataLoadCode to its ObjectReferencedCloneDTQ base type.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;
using MelveRo.Model.DTO.DimensionDataLoadDTO;
using MelveRo.Model.DTO.ExplorerDTO;

namespace MelveRo.Model.DTO.DataLoadDTO;

public class DataLoadCloneDTQ : ObjectReferencedCloneDTQ
{
    public long DataLoadCode { get; set; }
}
