/*
 * Query carrying a gateway code and the new name to apply to it.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;
using System;

namespace MelveRo.Model.DTO.DataLoadDTO
{
    public class DataLoadGatewayUpdateDTQ : QueryDTO
    {
        public Guid Code { get; set; }

        public string Name { get; set; }
    }
}
