/*
 * Query carrying the Guid code of the gateway to delete.
 */
using System;
using MelveRo.Infrastructure.DTO.InfrastructureDTO;

namespace MelveRo.Model.DTO.DataLoadDTO;

public class DataLoadGatewayDeleteDTQ : QueryDTO
{
    public Guid Code { get; set; }
}
