/*
 * Update request for one explorer object: a required code plus optional fields for user, type,
 * folder type, reference, name, description, ordering, author, tag, view type and icon class.
 * Every property is a plain field-backed getter and setter.
 */
using System;
using MelveRo.Infrastructure.DTO.InfrastructureDTO;

namespace MelveRo.Model.DTO.ExplorerDTO
{
    public class ObjectUpdateDTQ : QueryDTO
    {
        /// <summary>
        /// Code is the only value-type property here that is non-nullable, and it is zero until
        /// set.
        /// </summary>
        private Int64 _code;
        public Int64 Code
        {
            get { return _code; }
            set { _code = value; }
        }

        /// <summary>
        /// Every other value-type field here is nullable, so null can mark a value left unset,
        /// unlike ObjectHistoryDTO, where Type, FolderType and AuthorCode always hold a value.
        /// </summary>
        private Int64? _userCode;
        public Int64? UserCode
        {
            get { return _userCode; }
            set { _userCode = value; }
        }

        private ObjectType? _type;
        public ObjectType? Type
        {
            get { return _type; }
            set { _type = value; }  
        }

        private ObjectFolderType? _folderType;
        public ObjectFolderType? FolderType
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

        private Int64? _authorCode;
        public Int64? AuthorCode
        {
            get { return _authorCode; }
            set { _authorCode = value; }
        }

        /// <summary>
        /// Reference-type fields such as Name, Author and Tag are null when unset, which keeps null
        /// distinct from an empty string.
        /// </summary>
        private string _author;
        public string Author
        {
            get { return _author; }
            set { _author = value; }
        }

        private string _tag;
        public string Tag
        {
            get { return _tag; }
            set { _tag = value; }
        }

        /// <summary>
        /// ViewType and IconCustomClass have no counterpart in ObjectHistoryDTO.
        /// </summary>
        private ObjectExplorerViewType? _viewType;
        public ObjectExplorerViewType? ViewType
        {
            get { return _viewType; }
            set { _viewType = value; }
        }

        private String _iconCustomClass;
        public String IconCustomClass
        {
            get { return _iconCustomClass; }
            set { _iconCustomClass = value; }
        }
    }
}
