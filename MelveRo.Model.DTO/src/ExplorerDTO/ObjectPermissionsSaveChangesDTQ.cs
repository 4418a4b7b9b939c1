/*
 * Batch of permission changes that carries user records and group records together, plus the
 * explorer object type they concern.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;
using System.Collections.Generic;

namespace MelveRo.Model.DTO.ExplorerDTO
{
    public class ObjectPermissionsSaveChangesDTQ : QueryDTO
    {
        /// <summary>
        /// Both lists start empty, but a caller can still replace either one with null through its
        /// setter.
        /// </summary>
        private List<ObjectPermissionUserDTO> _userPemissions = new List<ObjectPermissionUserDTO>();
        public List<ObjectPermissionUserDTO> UserPermissions
        {
            get { return _userPemissions; }
            set { _userPemissions = value; }
        }

        private List<ObjectPermissionGroupDTO> _groupPemissions = new List<ObjectPermissionGroupDTO>();
        public List<ObjectPermissionGroupDTO> GroupPermissions
        {
            get { return _groupPemissions; }
            set { _groupPemissions = value; }
        }
        /// <summary>
        /// An auto-property with no default, so it holds the enum's zero value until set.
        /// </summary>
        public ObjectType ExplorerObjectType { get; set; }
    }
}
