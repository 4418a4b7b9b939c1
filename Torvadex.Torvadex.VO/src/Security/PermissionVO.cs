using System;
using System.Runtime.Serialization;



namespace Torvadex.Torvadex.VO.Security
{
    /// <summary>
    /// Value object to permission
    /// </summary>
    [Serializable]
    [DataContract]
    public class PermissionVO
    {
        #region Private Attributes
        /// <summary>
        /// The fields, not the properties, are the data contract members, so renaming them changes
        /// the wire format.
        /// </summary>
        [DataMember]
        private XMLVO xml;          //Right XML
        [DataMember]
        private permissionTypes permissionType;
        [DataMember]
        private objectTypes objectType;
        #endregion

        #region Constructors
        /// <summary>
        /// Default constructor
        /// </summary>
        public PermissionVO()
        {
        }

        /// <summary>
        /// Complete constructor with all item parameters
        /// </summary>
        /// <param name="xml"> XML XMLVO </param>
        /// <param name="objectType"> ObjectType objectTypes</param>
        /// <param name="permissionType"> PermissionType permissionTypes</param>
        public PermissionVO(XMLVO xml, objectTypes objectType, permissionTypes permissionType)
        {
            this.xml = xml;
            this.objectType = objectType;
            this.permissionType = permissionType;
        }
        #endregion

        #region Properties
        /// <summary>
        /// Encapsulates the right xml
        /// </summary>
        public XMLVO XML
        {
            get
            {
                return xml;
            }
            set
            {
                xml = value;
            }
        }
        /// <summary>
        /// Encapsulates the objectType
        /// </summary>
        public objectTypes ObjectType
        {
            get
            {
                return objectType;
            }
            set
            {
                objectType = value;
            }
        }
        /// <summary>
        /// Encapsulates the PermissionType
        /// </summary>
        public permissionTypes PermissionType
        {
            get
            {
                return permissionType;
            }
            set
            {
                permissionType = value;
            }
        }
        #endregion

    }
}
