/*
 * Save request holding a user code and a permission list initialized empty, mirroring the group
 * save query.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;
using System;
using System.Collections.Generic;

namespace MelveRo.Model.DTO.ExplorerDTO
{
    public class ObjectPermissionUserSaveDTQ : QueryDTO
    {
        public Int64 UserCode { get; set; }
        public List<ObjectPermissionDTO> Permissions { get; set; } = new List<ObjectPermissionDTO>();
    }
}
