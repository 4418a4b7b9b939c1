/*
 * Query carrying one group code, which is zero when unset.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;
using System;

namespace MelveRo.Model.DTO.ExplorerDTO
{
    public class ObjectPermissionGroupGetDTQ : QueryDTO
    {
        public Int64 GroupCode { get; set; }
    }
}
