/*
 * Query carrying the long code of a dimension data load to delete.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;

namespace MelveRo.Model.DTO.DimensionDataLoadDTO;

public class DimensionDataLoadDeleteDTQ : QueryDTO
{
    /// <summary>
    /// The property reads and writes this field directly, with no checks.
    /// </summary>
    private long _dimensionDataLoadCode;

    public long DimensionDataLoadCode
    {
        get => _dimensionDataLoadCode;
        set => _dimensionDataLoadCode = value;
    }
}
