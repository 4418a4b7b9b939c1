/*
 * Sealed row for a user's view of one object, with the group row's fields plus IsOwner, an
 * optional reference code and the explorer view type.
 */
using System;

namespace MelveRo.Model.DTO.ExplorerDTO
{
    public sealed class ObjectPermissionDetailForUserDTO
    {
        public Int64 Code { get; set; }
        public String Name { get; set; }
        public String Description { get; set; }
        public ObjectType Type { get; set; }
        public String TypeName { get; set; }
        public String Path { get; set; }
        public ObjectPermissionType PermissionType { get; set; }
        public Boolean IsOwner { get; set; }
        public Boolean IsDirect { get; set;}
        public Int64? ReferenceCode { get; set; }
        public ObjectExplorerViewType ViewType { get; set; }

    }
}
