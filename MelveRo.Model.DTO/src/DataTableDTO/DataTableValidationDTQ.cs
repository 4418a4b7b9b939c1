using MelveRo.Infrastructure.DTO.InfrastructureDTO;

namespace MelveRo.Model.DTO.DataTableDTO;

public class DataTableValidationDTQ : QueryDTO
{
    public string Name { get; set; }
}
