/*
 * Request naming a user and a permission list that starts empty rather than null.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;
using System;
using System.Collections.Generic;

namespace MelveRo.Model.DTO.ExplorerDTO
{
    public class ObjectPermissionUserDeleteDTQ : QueryDTO
    {
        public Int64 UserCode { get; set; }
        public List<ObjectPermissionDTO> Permissions { get; set; } = new List<ObjectPermissionDTO>();
    }
}
