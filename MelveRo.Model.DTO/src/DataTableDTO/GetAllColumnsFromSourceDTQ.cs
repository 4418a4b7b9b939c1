using MelveRo.Infrastructure.DTO.InfrastructureDTO;

namespace MelveRo.Model.DTO.DataTableDTO;

public class GetAllColumnsFromSourceDTQ : QueryDTO
{
    public string Source { get; set; }
}
