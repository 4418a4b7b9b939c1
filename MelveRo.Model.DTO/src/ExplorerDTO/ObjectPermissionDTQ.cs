/*
 * Permission query by object code and permission type, which can be narrowed further by an
 * optional reference code and object type.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;
using System;

namespace MelveRo.Model.DTO.ExplorerDTO
{
    public class ObjectPermissionDTQ : QueryDTO
    {
        public Int64? ReferenceCode { get; set; }
        public ObjectType? ObjectType { get; set; }
        public Int64 ObjectCode { get; set; }
        public ObjectPermissionType PermissionType { get; set; }
    }
}
