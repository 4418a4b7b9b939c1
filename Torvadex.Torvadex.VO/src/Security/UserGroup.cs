/*
 * Plain holder for a group's name, code and three untyped ArrayList collections of roles,
 * permissions and users, read and written through get and set methods. The lists start as null, so
 * the getters return null until set. The setters keep the caller's list reference, so later
 * changes made by the caller show through.
 */
using System.Collections;

namespace Torvadex.Torvadex.VO.Security
{
    public class UserGroup
    {
        private string name;
        private int code;
        private ArrayList roles;
        private ArrayList permissions;
        private ArrayList users;

        public void setName(string name)
        {
            this.name = name;
        }

        public void setCode(int code)
        {
            this.code = code;
        }

        public void setRoles(ArrayList roles)
        {
            this.roles = roles;
        }

        public void setPermissions(ArrayList permissions)
        {
            this.permissions = permissions;
        }

        public void setUsers(ArrayList users)
        {
            this.users = users;
        }

        public string getName()
        {
            return name;
        }

        public int getCode()
        {
            return code;
        }

        public ArrayList getRoles()
        {
            return roles;
        }

        public ArrayList getPermissions()
        {
            return permissions;
        }

        public ArrayList getUsers()
        {
            return users;
        }
    }
}
