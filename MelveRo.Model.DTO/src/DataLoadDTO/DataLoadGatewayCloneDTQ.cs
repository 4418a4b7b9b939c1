/*
 * Query giving the Guid code of a gateway and a name for its clone.
 */
using System;
using MelveRo.Infrastructure.DTO.InfrastructureDTO;

namespace MelveRo.Model.DTO.DataLoadDTO;

public class DataLoadGatewayCloneDTQ : QueryDTO
{
    public Guid Code { get; set; }
    public string Name { get; set; }
}
