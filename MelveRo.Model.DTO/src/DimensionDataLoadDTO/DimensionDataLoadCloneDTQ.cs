/*
 * Query for cloning a dimension data load by long code under a new name.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;

namespace MelveRo.Model.DTO.DimensionDataLoadDTO;

public class DimensionDataLoadCloneDTQ : QueryDTO
{
    /// <summary>
    /// Both properties pass straight through to these private fields with no checks, so the fields
    /// behave like auto-property storage.
    /// </summary>
    private long _dimensionDataLoadCode;
    private string _name;

    public long DimensionDataLoadCode
    {
        get => _dimensionDataLoadCode;
        set => _dimensionDataLoadCode = value;
    }

    public string Name
    {
        get => _name;
        set => _name = value;
    }
}
