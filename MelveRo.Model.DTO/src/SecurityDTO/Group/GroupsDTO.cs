/*
 * Group management queries and a group read model: delete, lookup by user or object, role links,
 * membership saves and a global-group check. GroupSaveDTQ is the only type with logic, comparing
 * its editable fields against a stored GroupDTO. The constructors of the list-carrying queries
 * start their code lists empty.
 */
using MelveRo.Infrastructure.Extension;
using MelveRo.Infrastructure.DTO.InfrastructureDTO;
using System;
using System.Collections.Generic;


namespace MelveRo.Model.DTO.SecurityDTO.Group
{
    public class GroupDeleteDTQ : QueryDTO
    {
        private long _groupCode;
        public long GroupCode {
            get { return _groupCode; }
            set { _groupCode = value;  }
        }
    }

    public class GroupDTO
    {
        public long? Code { get; set; }
        public String Name { get; set; }
        public String Description { get; set; }
    }

    public class GroupDTQ : QueryDTO
    {
        public long? UserCode { get; set; }

    }

    public class GroupEnsureUserInGroupDTQ : QueryDTO
    {
        public long UserCode { get; set; }
    }

    public class GroupGetDTQ : QueryDTO
    {
        public long? ObjectCode { get; set; }
    }

    public class GroupRoleGetDTQ : QueryDTO
    {
        public int RoleCode { get; set; }
    }

    public class GroupRoleSaveDTQ : QueryDTO
    {
        public int RoleCode { get; set; }
        public List<int> GroupsCode { get; set; }
    }

    public class GroupSaveDTQ : QueryDTO
    {
        private long? _objectCode;
        public long? ObjectCode
        {
            get { return _objectCode; }
            set { _objectCode = value; }
        }
        /// <summary>
        /// The explicit null initializers match the default for long?, so a new save query has no
        /// group or application until one is set.
        /// </summary>
        private long? _groupCode = null;
        public long? GroupCode
        {
            get { return _groupCode; }
            set { _groupCode = value; }
        }
        private string _name;
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }
        private string _description;
        public string Description
        {
            get { return _description; }
            set { _description = value; }
        }
        private long? _applicationCode = null;
        public long? ApplicationCode
        {
            get { return _applicationCode; }
            set { _applicationCode = value; }
        }

        
        /// <summary>
        /// Returns true as soon as Name or Description differs, using case-sensitive ordinal string
        /// equality: "Sales" against "sales" counts as a change, and null against null does not.
        /// ObjectCode, GroupCode and ApplicationCode are not compared, and a null group argument
        /// throws NullReferenceException.
        /// </summary>
        public bool HasChange(GroupDTO group)
        {
            if (Name != group.Name)
            {
                return true;
            }
            if (Description != group.Description)
            {
                return true;
            }
            return false;
        }

    }

    public class GroupsDTQ : QueryDTO
    {
        /// <summary>
        /// GroupsCode holds long codes here, while GroupUserSaveDTQ keeps group codes as int.
        /// </summary>
        public List<long> GroupsCode { get; set; }
        public long? ApplicationCode { get; set; }

        public GroupsDTQ()
        {
            GroupsCode = new List<long>();
        }
    }

    public class GroupsGetByObjectDTQ : QueryDTO
    {
        private long _objectCode;
        public long ObjectCode
        {
            get { return _objectCode; }
            set { _objectCode = value;  }
        }
    }

    public class GroupUserDeleteDTQ : QueryDTO
    {
        public long UserCode { get; set; }
    }

    public class GroupUserGetDTQ : QueryDTO
    {
        public long UserCode { get; set; }
    }

    public class GroupUserSaveDTQ : QueryDTO
    {
        public long UserCode { get; set; }
        public List<Int32> GroupsCode { get; set; }

        /// <summary>
        /// Starting with an empty list lets callers add codes without a null check.
        /// </summary>
        public GroupUserSaveDTQ()
        {
            GroupsCode = new List<int>();
        }

    }

    public class GroupVerifyIsGlobalDTQ : QueryDTO
    {
        /// <summary>
        /// GroupCode is an int here, while GroupDeleteDTQ takes a long.
        /// </summary>
        public int GroupCode { get; set; }

    }


}
