/*
 * Query for updating a dimension data load's name and description by its long code.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;

namespace MelveRo.Model.DTO.DimensionDataLoadDTO;

public class DimensionDataLoadUpdateDTQ : QueryDTO
{
    /// <summary>
    /// Each property reads and writes its private field directly with no checks, so these fields
    /// are the only storage and act like auto-properties.
    /// </summary>
    private long _dimensionDataLoadCode;
    private string _name;
    private string _description;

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

    public string Description
    {
        get => _description;
        set => _description = value;
    }
}
