/*
 * Sealed row for one user's permission on an object, holding user code, name, email, permission
 * type and an owner flag.
 */
using System;

namespace MelveRo.Model.DTO.ExplorerDTO
{
    public sealed class UserPermissionDetailForObjectDTO
    {
        public Int64 UserCode { get; set; }
        public String UserName { get; set; }
        public String UserEmail { get; set; }
        public ObjectPermissionType PermissionType { get; set; }
        public Boolean IsOwner { get; set; } 
    }
}
