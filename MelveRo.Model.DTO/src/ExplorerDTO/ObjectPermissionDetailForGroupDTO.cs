/*
 * Sealed row for a group's view of one object, holding its code, name, description, type and type
 * name, path, permission type and an IsDirect flag.
 */
using System;

namespace MelveRo.Model.DTO.ExplorerDTO
{
    public sealed class ObjectPermissionDetailForGroupDTO
    {
        public Int64 Code { get; set; }
        public String Name { get; set; }
        public String Description { get; set; }
        public ObjectType Type { get; set; }
        public String TypeName { get; set; }
        public String Path { get; set; }
        public ObjectPermissionType PermissionType { get; set; }
        public Boolean IsDirect { get; set;} 

    }
}
