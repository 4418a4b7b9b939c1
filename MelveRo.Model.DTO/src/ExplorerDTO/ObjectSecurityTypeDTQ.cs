/*
 * Query with one flag for including security, which is false by default.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;
using System;

namespace MelveRo.Model.DTO.ExplorerDTO
{
    public class ObjectSecurityTypeDTQ : QueryDTO
    {
        public Boolean IncludeSecurity { get; set; }
    }
}
