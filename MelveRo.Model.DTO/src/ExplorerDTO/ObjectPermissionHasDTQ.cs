/*
 * Query about one object, one user and one permission type, all of them non-nullable.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;
using System;

namespace MelveRo.Model.DTO.ExplorerDTO
{
    public class ObjectPermissionHasDTQ : QueryDTO
    {
        public Int64 ObjectCode { get; set; }       
        public Int64 UserCode { get; set; }
        public ObjectPermissionType Type { get; set; }
    }
}
