/*
 * Query holding the explorer object code for a create-or-get data load request.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;

namespace MelveRo.Model.DTO.DataLoadDTO;

public class DataLoadCreateOrGetDTQ : QueryDTO
{
    public int explorerObjectCode { get; set; }
}
