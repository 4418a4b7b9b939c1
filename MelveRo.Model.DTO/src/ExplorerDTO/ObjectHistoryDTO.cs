/*
 * Snapshot of one object record: its own code, the object code, parent, user, type, folder type,
 * reference, name and description, modification time, ordering, author, tag and a string data
 * payload. Every property is a plain field-backed getter and setter with no validation.
 */
using System;

namespace MelveRo.Model.DTO.ExplorerDTO
{
    public class ObjectHistoryDTO
    {
        /// <summary>
        /// This code and ObjectCode are independent fields, and nothing here ties one to the other.
        /// </summary>
        private Int64 _code;
        public Int64 Code 
        {
            get { return _code; }
            set { _code = value; }
        }

        private Int64 _objectCode;
        public Int64 ObjectCode 
        {
            get { return _objectCode; }
            set { _objectCode = value; }        
        }


        /// <summary>
        /// Nullable, so an entry can carry no parent code, unlike ObjectCode, which always holds a
        /// value.
        /// </summary>
        private Int64? _parentCode;
        public Int64? ParentCode 
        {
            get { return _parentCode; }
            set { _parentCode = value; }
        }


        /// <summary>
        /// Also nullable, so an entry may have no user code.
        /// </summary>
        private Int64? _userCode;
        public Int64? UserCode 
        {
            get { return _userCode; }
            set { _userCode = value; }
        }


        private ObjectType _type;
        public ObjectType Type 
        {
            get { return _type; }
            set { _type = value; }
        }


        private ObjectFolderType _folderType;
        public ObjectFolderType FolderType 
        {
            get { return _folderType; }
            set { _folderType = value; }
        }


        private Int64? _referenceCode;
        public Int64? ReferenceCode 
        {
            get { return _referenceCode; }
            set { _referenceCode = value; }
        }


        private String _name;
        public String Name 
        {
            get { return _name; }
            set { _name = value; }
        }


        private String _description;
        public String Description 
        {
            get { return _description; }
            set { _description = value; }
        }


        /// <summary>
        /// A non-nullable DateTime, so an unset value reads as DateTime.MinValue rather than null.
        /// </summary>
        private DateTime _modified;
        public DateTime Modified 
        {
            get { return _modified; }
            set { _modified = value; }
        }


        /// <summary>
        /// Order and OrderGroup are both optional, and null means no position was stored.
        /// </summary>
        private Int64? _order;
        public Int64? Order
        {
            get { return _order; }
            set { _order = value; }
        }


        private Int64? _orderGroup;
        public Int64? OrderGroup
        {
            get { return _orderGroup; }
            set { _orderGroup = value; }
        }


        /// <summary>
        /// AuthorCode is non-nullable and reads as zero when unset, while Author is a separate
        /// string that nothing here keeps consistent with it.
        /// </summary>
        private Int64 _authorCode;
        public Int64 AuthorCode
        {
            get { return _authorCode; }
            set { _authorCode = value; }
        }

        private String _author;
        public String Author
        {
            get { return _author; }
            set { _author = value; }
        }


        private String _tag;
        public String Tag
        {
            get { return _tag; }
            set { _tag = value; }
        }

        /// <summary>
        /// Free-form string payload whose format this class does not define or check.
        /// </summary>
        private String _data;
        public String Data
        {
            get { return _data; }
            set { _data = value; }
        }
    }
}
