/*
 * Pairs an object code with a permission type.
 */
using System;

namespace MelveRo.Model.DTO.ExplorerDTO
{
    public class ObjectPermissionDTO
    {
        public Int64 ObjectCode { get; set; }
        public ObjectPermissionType PermissionType { get; set; }
    }
}
