/*
 * One group permission record, holding its own code, a permission type, the object it applies to
 * and the group code.
 */
using System;

namespace MelveRo.Model.DTO.ExplorerDTO
{
    public class ObjectPermissionGroupDTO
    {
        /// <summary>
        /// All four values are non-nullable, so any left unset read as zero or as the enum's zero
        /// value.
        /// </summary>
        private Int64 _code;
        public Int64 Code
        {
            get { return _code; }
            set { _code = value; }
        }

        private ObjectPermissionType _type;
        public ObjectPermissionType Type
        {
            get { return _type; }
            set { _type = value; }
        }

        private Int64 _objectCode;
        public Int64 ObjectCode
        {
            get { return _objectCode; }
            set { _objectCode = value; }
        }

        private Int64 _groupCode;
        public Int64 GroupCode
        {
            get { return _groupCode; }
            set { _groupCode = value; }
        }
    }
}
