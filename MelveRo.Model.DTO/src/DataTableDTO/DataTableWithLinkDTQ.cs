using MelveRo.Infrastructure.DTO.InfrastructureDTO;

namespace MelveRo.Model.DTO.DataTableDTO;

public class DataTableWithLinkDTQ : QueryDTO
{
    public long ApplicationCode { get; set; }
    public string[] Links { get; set; }
    public bool IgnoreSytemItems { get; set; }
}
