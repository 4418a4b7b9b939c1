using MelveRo.Infrastructure.DTO.InfrastructureDTO;

namespace MelveRo.Model.DTO.DataTableDTO;

public class DataTableUniqueNameDTQ : QueryDTO
{
    public string Name { get; set; }
}
