using MelveRo.Infrastructure.DTO.InfrastructureDTO;

namespace MelveRo.Model.DTO.DataTableDTO;

public class DataTableUpdateDTQ : QueryDTO
{
    /// <summary>
    /// Backing field for DataTableCode; the property just reads and writes it.
    /// </summary>
    private long _dataTabeCode;
    private string _name;
    private string _description;

    public long DataTableCode
    {
        get => _dataTabeCode;
        set => _dataTabeCode = value;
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
