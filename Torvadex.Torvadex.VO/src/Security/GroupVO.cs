/*
 * Describes a user group by code, name and description, along with the application it belongs to
 * and its features, role codes, permissions and users. Private fields carry the DataContract data
 * members, and Java-style get and set methods expose most of them.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;



namespace Torvadex.Torvadex.VO.Security
{
    /// <summary>
    /// Value object to group profile
    /// </summary>
    [Serializable()]
    [DataContract]
    public class GroupVO
    {
        [DataMember] private int code;
        [DataMember] private string name;
        [DataMember] private string description;

        #region Logged user application code

        /// <summary>
        /// Null when no application code has been assigned.
        /// </summary>
        [DataMember] private Int32? applicationCode;

        public Int32? ApplicationCode
        {
            get { return applicationCode; }
            set { applicationCode = value; }
        }

        #endregion

        /// <summary>
        /// No constructor creates Features or RolesCode, so both stay null until assigned.
        /// </summary>
        [DataMember] public List<FeatureVO> Features { get; set; }

        /// <summary>
        /// Associated roles identifying permitted data
        /// </summary>
        [DataMember] 
        public List<Int32> RolesCode { get; set; }

        [DataMember] private List<RoleVO> roles;

        /// <summary>
        /// Associated permissions
        /// </summary>
        [DataMember] private List<PermissionVO> permissions;

        /// <summary>
        /// Associated users
        /// </summary>
        [DataMember] private List<UserVO> users;

        /// <summary>
        /// Compares only name and description, using ordinal string equality, so groups that differ
        /// in code, application, features, roles, permissions or users still count as equal. A null
        /// argument throws.
        /// </summary>
        public bool IsEqual(GroupVO groupToSave)
        {
            if (name != groupToSave.name)
                return false;

            if (description != groupToSave.description)
                return false;

            return true;
        }

        /// <summary>
        /// Default constructor
        /// </summary>
        public GroupVO()
        {
        }

        /// <summary>
        /// Constructor with code and name
        /// </summary>
        public GroupVO(int code, String name)
        {
            this.code = code;
            this.name = name;
        }

        /// <summary>
        /// Constructor with code, name and description
        /// </summary>
        public GroupVO(int code, String name, String description)
        {
            this.code = code;
            this.name = name;
            this.description = description;
        }

        public void setName(String name)
        {
            this.name = name;
        }

        public void setDescription(String description)
        {
            this.description = description;
        }

        public void setCode(int code)
        {
            this.code = code;
        }

        /// <summary>
        /// Stores the caller's list reference itself, so later changes to that list show through
        /// getPermissions. setUsers behaves the same way.
        /// </summary>
        public void setPermissions(List<PermissionVO> permissions)
        {
            this.permissions = permissions;
        }

        public void setUsers(List<UserVO> users)
        {
            this.users = users;
        }

        public string getName()
        {
            return name;
        }

        public string getDescription()
        {
            return description;
        }

        public int getCode()
        {
            return code;
        }

        public List<PermissionVO> getPermissions()
        {
            return permissions;
        }

        public List<UserVO> getUsers()
        {
            return users;
        }
    }
}
