/*
 * Stores one XML payload saved for a user within an application, along with an integer type and a
 * position. It is marked for both binary and data-contract serialization. The data-contract
 * members are the public properties, while binary serialization works from the private fields. The
 * full constructor assigns through the properties, so it matches setting each property in turn.
 */
using System;
using System.Runtime.Serialization;

namespace Torvadex.Torvadex.VO
{
    [Serializable]
    [DataContract]
    public class UserXMLVO
    {
        private int code;

        private int applicationCode;

        private string userLogin;

        private string xmlData;

        private int xmlType;

        /// <summary>
        /// Position is a plain integer, and nothing here checks its range or uniqueness.
        /// </summary>
        private int position;

        [DataMember]
        public int Position
        {
            get
            {
                return position;
            }
            set
            {
                position = value;
            }
        }

        [DataMember]
        public int XmlType
        {
            get
            {
                return xmlType;
            }
            set
            {
                xmlType = value;
            }
        }

        [DataMember]
        public string XmlData
        {
            get
            {
                return xmlData;
            }
            set
            {
                xmlData = value;
            }
        }

        [DataMember]
        public string UserLogin
        {
            get
            {
                return userLogin;
            }
            set
            {
                userLogin = value;
            }
        }

        [DataMember]
        public int ApplicationCode
        {
            get
            {
                return applicationCode;
            }
            set
            {
                applicationCode = value;
            }
        }

        [DataMember]
        public int Code
        {
            get
            {
                return code;
            }
            set
            {
                code = value;
            }
        }

        public UserXMLVO()
        {
        }

        /// <summary>
        /// The argument order differs from the property declaration order: code comes first and
        /// position last.
        /// </summary>
        public UserXMLVO(int code, int applicationCode, string userLogin, string xmlData, int xmlType, int position)
        {
            this.Code = code;
            this.ApplicationCode = applicationCode;
            this.UserLogin = userLogin;
            this.XmlData = xmlData;
            this.XmlType = xmlType;
            this.Position = position;
        }
    }
}
