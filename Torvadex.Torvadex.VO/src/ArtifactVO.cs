using System;
using Torvadex.Torvadex.VO.Workflow;
using Torvadex.Torvadex.Resources;

namespace Torvadex.Torvadex.VO
{
    /// <summary>
    /// It represents abstraction for an artifact. An artifact could classified as
    /// a file, han object or even a folder.
    /// </summary>
    public class ArtifactVO
    {
        /// <summary>
        /// Artifact that may be a file, an object or a folder. The class has no serialization
        /// attributes, unlike the alert and session state objects.
        /// </summary>
        private int? _code;
        private ArtifactType _type;
        /// <summary>
        /// Nullable because an artifact need not refer to a stored object, as when it is a folder.
        /// </summary>
        private int? _objectCode;
        private int _applicationCode;
        /// <summary>
        /// Points at the containing folder artifact, and null means it has no parent.
        /// </summary>
        private int? _parentCode;
        private string _name;
        private string _description;
        private string _context;
        private bool _isFolder;

        public int? Code
        {
            get { return this._code; }
            set { this._code = value; }
        }

        public ArtifactType Type
        {
            get { return this._type; }
            set { this._type = value; }
        }

        public int? ObjectCode
        {
            get { return this._objectCode; }
            set { this._objectCode = value; }
        }

        public int ApplicationCode
        {
            get { return this._applicationCode; }
            set { this._applicationCode =  value; }
        }

        public int? ParentCode
        {
            get { return this._parentCode; }
            set { this._parentCode = value; }
        }

        public string Name
        {
            get { return this._name; }
            set { this._name = value; }
        }

        public string Description
        {
            get { return this._description; }
            set { this._description = value; }
        }
        public string Context
        {
            get { return this._context; }
            set { this._context = value; }
        }

        public bool IsFolder
        {
            get { return this._isFolder; }
            set { this._isFolder = value; }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Torvadex.Torvadex.VO.ArtifactVO"/> class.
        /// </summary>
        /// <param name="type">The type of this artifact.</param>
        /// <param name="objectCode">The object code of this artifact.</param>
        /// <param name="applicationCode">The application code of this artifact.</param>
        /// <param name="parentCode">The parent code of this artifact.</param>
        /// <param name="name">The name of this artifact.</param>
        /// <param name="description">The description of this artifact.</param>
        /// <param name="context">The folder's point.</param>
        /// <param name="isFolder">Whether this artifact is a folder.</param>
        public ArtifactVO( ArtifactType type, int? objectCode, int applicationCode
                , int? parentCode, string name, string description, string context, bool isFolder)
        {
            // A null code marks an artifact that has not yet been stored; this constructor is for
            // new artifacts.
            this.Code = null;
            this.Type = type;
            this.ObjectCode = objectCode;
            this.ApplicationCode = applicationCode;
            this.ParentCode = parentCode;
            this.Name = name;
            this.Description = description;
            this.Context = context;
            this.IsFolder = isFolder;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Torvadex.Torvadex.VO.ArtifactVO"/> class.
        /// </summary>
        /// <param name="code">The code of this artifact.</param>
        /// <param name="type">The type of this artifact.</param>
        /// <param name="objectCode">The object code of this artifact.</param>
        /// <param name="applicationCode">The application code of this artifact.</param>
        /// <param name="parentCode">The parent code of this artifact.</param>
        /// <param name="name">The name of this artifact.</param>
        /// <param name="description">The description of this artifact.</param>
        /// <param name="context">The folder's point.</param>
        /// <param name="isFolder">Whether this artifact is a folder.</param>
        public ArtifactVO(int? code, ArtifactType type, int? objectCode, int applicationCode
                , int? parentCode, string name, string description, string context, bool isFolder)
        {
            // Used for artifacts that already exist, so the given code may be set, though it may
            // also be null.
            this.Code = code;
            this.Type = type;
            this.ObjectCode = objectCode;
            this.ApplicationCode = applicationCode;
            this.ParentCode = parentCode;
            this.Name = name;
            this.Description = description;
            this.Context = context;
            this.IsFolder = isFolder;
        }
    }

}
