/*
 * Carries one explorer entry as a mutable data holder: codes linking it to a parent, a user, a
 * reference, a shortcut and a target, display data such as name, description, author, path and
 * icon class, ordering values and its nested child entries. Every property reads and writes its
 * backing field directly with no checks, so nothing keeps related values such as ParentCode and
 * the children in Objects consistent. Extra name-value pairs go into the public Properties field,
 * which starts as an empty dictionary; its default string comparer is ordinal and case-sensitive,
 * and adding a key that is already present with Add throws.
 */
using System;
using System.Collections.Generic;

namespace MelveRo.Model.DTO.ExplorerDTO
{
    public class ObjectDTO
    {
        private long _code;
        private Nullable<long> _parentCode;
        private Nullable<long> _userCode;
        private ObjectType _type;
        private ObjectFolderType _folderType;
        private Nullable<long> _referenceCode;
        private Nullable<long> _shortcutCode;
        private string _name;
        private string _description;
        private DateTime _modified;
        /// <summary>
        /// Both ordering values are nullable, so a caller that sorts by them has to decide where
        /// entries with no order fall.
        /// </summary>
        private Nullable<long> _order;
        private Nullable<long> _orderGroup;
        private long _authorCode;
        private string _author;
        /// <summary>
        /// Starts as an empty list so children can be added to a new entry without a null check;
        /// the setter still accepts null and replaces the list object.
        /// </summary>
        private List<ObjectDTO> _objects = new List<ObjectDTO>();
        private string _tag;
        private string _path;
        private Nullable<DateTime> _lastExecution;
        private ObjectExplorerViewType _viewType;
        private long _targetCode;
        private string _iconCustomClass;

        /// <summary>
        /// Unlike the other members this is an auto-property with no backing field, and it stays
        /// null until assigned.
        /// </summary>
        public Nullable<Guid> GuidCode { get; set; }

        public long Code
        {
            get { return _code; }
            set { _code = value; }
        }

        public Nullable<long> ParentCode
        {
            get { return _parentCode; }
            set { _parentCode = value; }
        }

        public Nullable<long> UserCode
        {
            get { return _userCode; }
            set { _userCode = value; }
        }

        public ObjectType Type
        {
            get { return _type; }
            set { _type = value; }
        }

        public ObjectFolderType FolderType
        {
            get { return _folderType; }
            set { _folderType = value; }
        }

        public Nullable<long> ReferenceCode
        {
            get { return _referenceCode; }
            set { _referenceCode = value; }
        }

        public Nullable<long> ShortcutCode
        {
            get { return _shortcutCode; }
            set { _shortcutCode = value; }
        }

        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        public string Description
        {
            get { return _description; }
            set { _description = value; }
        }

        public DateTime Modified
        {
            // DateTime is a value type, so an entry whose Modified was never set reports
            // DateTime.MinValue rather than null.
            get { return _modified; }
            set { _modified = value; }
        }

        public Nullable<long> Order
        {
            get { return _order; }
            set { _order = value; }
        }

        public Nullable<long> OrderGroup
        {
            get { return _orderGroup; }
            set { _orderGroup = value; }
        }

        public long AuthorCode
        {
            get { return _authorCode; }
            set { _authorCode = value; }
        }

        public string Author
        {
            get { return _author; }
            set { _author = value; }
        }

        public List<ObjectDTO> Objects
        {
            // Returns the list itself, so adding to or removing from it changes this entry's
            // children directly.
            get { return _objects; }
            set { _objects = value; }
        }

        public string Tag
        {
            get { return _tag; }
            set { _tag = value; }
        }

        public string Path
        {
            get { return _path; }
            set { _path = value; }
        }

        public Nullable<DateTime> LastExecution
        {
            // Nullable, so an entry with no recorded execution can hold null here instead of a
            // placeholder date.
            get { return _lastExecution; }
            set { _lastExecution = value; }
        }

        public ObjectExplorerViewType ViewType
        {
            get { return _viewType; }
            set { _viewType = value; }
        }

        /// <summary>
        /// Recurso alvo que está sendo referenciando por essa pasta
        /// </summary>
        public long TargetCode
        {
            // Plain long, so an unset target reads as zero rather than null.
            get { return _targetCode; }
            set { _targetCode = value; }
        }

        /// <summary>
        /// Personalização da classe de ícones que representa o objeto
        /// </summary>
        public string IconCustomClass
        {
            get { return _iconCustomClass; }
            set { _iconCustomClass = value; }
        }

        //Propriedades estendidas
        public Dictionary<string, string> Properties = new Dictionary<string, string>();
    }
}
