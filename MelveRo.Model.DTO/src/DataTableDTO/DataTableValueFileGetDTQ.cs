using MelveRo.Infrastructure.DTO.InfrastructureDTO;
using MelveRo.Model.DTO.DataFormDTO;

namespace MelveRo.Model.DTO.DataTableDTO;

public class DataTableValueFileGetDTQ : QueryDTO
{
    public DataTableVO DataTable { get; set; }
    public int DataTableFileColumnCode { get; set; }
}
