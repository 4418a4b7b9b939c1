/*
 * Query carrying one user code, which is zero when unset.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;
using System;

namespace MelveRo.Model.DTO.ExplorerDTO
{
    public class ObjectPermissionUserGetDTQ : QueryDTO
    {
        public Int64 UserCode { get; set; }
    }
}
