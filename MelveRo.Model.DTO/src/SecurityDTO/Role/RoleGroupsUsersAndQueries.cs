/*
 * Role queries and read models: reading, renaming and saving roles, and linking roles to groups
 * and users. The save queries for group and user links start their RolesCode lists empty in the
 * constructor. RoleUserGroupDTO keeps two separate role code lists, RolesUser and RolesGroup.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;
using Torvadex.Torvadex.VO.Security;
using System;
using System.Collections.Generic;


namespace MelveRo.Model.DTO.SecurityDTO.Role
{
    public class RoleGetDTQ : QueryDTO
    {
        public Int32 Code { get; set; }
        /// <summary>
        /// Code is a plain int, while ObjectCode and ApplicationCode are nullable, so only the
        /// latter two can be left unset.
        /// </summary>
        public long? ObjectCode { get; set; }
       
        public int? ApplicationCode { get; set; }
    }

    public class RoleGroupDTO
    {
        public Int32 RoleCode { get; set; }
        public Int32 GroupCode { get; set; }
    }

    public class RoleGroupGetDTQ : QueryDTO
    {
        public Int32 GroupCode { get; set; }
    }

    public class RoleGroupSaveDTQ : QueryDTO
    {

        public Int32 GroupCode { get; set; }
        public List<Int32> RolesCode { get; set; }

        public RoleGroupSaveDTQ()
        {
            RolesCode = new List<int>();
        }
    }

    public class RoleGroupsDTQ : QueryDTO
    {
        /// <summary>
        /// A property initializer is used here rather than a constructor, with the same effect: an
        /// empty list on construction.
        /// </summary>
        public List<Int32> GroupsCodes { get; set; } = new List<int>();
    }

    public class RoleRenameDTQ : QueryDTO
    {
        public Int32 Code { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
    }

    public class RoleSaveDTQ : QueryDTO
    {
        public RoleDTO Role { get; set; }
        /// <summary>
        /// ExplorerObjectCode is nullable, so a role save can be sent with no object attached.
        /// </summary>
        public long ? ExplorerObjectCode { get; set; }
    }

    public class RoleTypeDTO
    {
        public int Code { get; set; }
        public string Name { get; set; }
        public string FlgType { get; set; }
    }

    public class RoleUserDeleteDTQ : QueryDTO
    {
        public long UserCode { get; set; }
    }

    public class RoleUserDTO
    {
        public Int32 Code { get; set; }
        public string Name { get; set; }
        public String Description { get; set; }
        public string ProfileName { get; set; }
        public string ProfileType { get; set; }
        public string GroupName { get; set; }
    }

    public class RoleUserGetDTQ : QueryDTO
    {
        public long UserCode { get; set; }
    }

    public class RoleUserGroupDTO
    {
        public List<Int32> RolesUser { get; set; }
        public List<Int32> RolesGroup { get; set; }
        /// <summary>
        /// Both lists are created here, so a new instance reports no roles rather than null.
        /// </summary>
        public RoleUserGroupDTO()
        {
            RolesUser = new List<Int32>();
            RolesGroup = new List<Int32>();
        }
    }

    public class RoleUserSaveDTQ : QueryDTO
    {
        public long UserCode { get; set; }
        public List<Int32> RolesCode { get; set; }

        public RoleUserSaveDTQ()
        {
            RolesCode = new List<int>();
        }
    }

    public class RoleViewDTO
    {
        public Int32 Code { get; set; }
        public string Name { get; set; }
    }

}
