/*
 * Query for a gateway by Guid code, with a flag for loading its password.
 */
using System;
using MelveRo.Infrastructure.DTO.InfrastructureDTO;

namespace MelveRo.Model.DTO.DataLoadDTO;

public class DataLoadGatewayGetDTQ : QueryDTO
{
    public Guid Code { get; set; }
    public bool LoadPassword { get; set; }
}
