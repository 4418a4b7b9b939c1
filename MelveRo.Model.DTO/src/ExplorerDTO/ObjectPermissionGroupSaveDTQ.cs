/*
 * Save request holding a group code and a permission list that starts empty rather than null.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;
using System;
using System.Collections.Generic;

namespace MelveRo.Model.DTO.ExplorerDTO
{
    public class ObjectPermissionGroupSaveDTQ : QueryDTO
    {
        public Int64 GroupCode { get; set; }
        public List<ObjectPermissionDTO> Permissions { get; set; } = new List<ObjectPermissionDTO>();
    }
}
