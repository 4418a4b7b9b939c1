/*
 * Flat description of one group's permission on an object, pairing raw permission and object types
 * with display strings.
 */
using Newtonsoft.Json;
using System;

namespace MelveRo.Model.DTO.ExplorerDTO
{
    public class GroupPermissionsDescriptionDTO
    {
        public string ObjectName { get; set; }
            
        public string GroupName { get; set; }

        public ObjectPermissionType PermissionType { get; set; }

        public string PermissionTypeDescription { get; set; }

        public ObjectType Type { get; set; }

        public string TypeImageClass { get; set; }
    }
}
