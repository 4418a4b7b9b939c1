/*
 * Carries a role's id, name, description and application code through get and set methods. The
 * private fields carry DataMember themselves, so data-contract serialization reads and writes the
 * fields directly.
 */
using System;
using System.Runtime.Serialization;

namespace Torvadex.Torvadex.VO.Security
{
    [Serializable]
    [DataContract]
    public class RoleVO
    {
        [DataMember]
        private string name;
        [DataMember]
        private string id;
        [DataMember]
        private string description;
        [DataMember]
        private int codeApplication;

        /// <summary>
        /// All fields stay null or 0 until the setters are called.
        /// </summary>
        public RoleVO()
        {
        }

        /// <summary>
        /// Leaves codeApplication at 0; the four-argument constructor or setCodeApplication sets
        /// it.
        /// </summary>
        public RoleVO(string id, string name, string description)
        {
            this.id = id;
            this.name = name;
            this.description = description;
        }

        public RoleVO(string id, string name, string description, int codeApplication)
        {
            this.id = id;
            this.name = name;
            this.description = description;
            this.codeApplication = codeApplication;
        }

        public void setId(string id)
        {
            this.id = id;
        }

        public void setName(string name)
        {
            this.name = name;
        }

        public void setDescription(string description)
        {
            this.description = description;
        }

        public void setCodeApplication(int codeApplication)
        {
            this.codeApplication = codeApplication;
        }

        public string getId()
        {
            return id;
        }

        public string getName()
        {
            return name;
        }

        public string getDescription()
        {
            return description;
        }

        public int getCodeApplication()
        {
            return codeApplication;
        }
    }
}
