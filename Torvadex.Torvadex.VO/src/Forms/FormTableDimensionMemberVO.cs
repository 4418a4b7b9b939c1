/*
 * Represents one node of a dimension's member tree on a form table. It holds its parent
 * collection, its own child collection, its identifiers and display text, and links to the cube's
 * MemberVO and any calculated-member definition. Tree facts such as Parent, Level, Dimension and
 * IsExpanded are answered through the parent collection, so they require the member to sit in one.
 * Create builds a standalone member with its own one-off dimension from cube metadata, and Clone
 * copies a member with or without its subtree.
 */
#region IMPORts
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using Torvadex.Torvadex.VO.Administration;
#endregion

namespace Torvadex.Torvadex.VO.Forms
{
    /// <summary>
    /// VO de objetos de classe FormTableDimensionMember_VO.cs
    /// </summary>

    #region Serialization

    [System.Serializable()]
    [System.Runtime.Serialization.DataContract()]

    #endregion

    public class FormTableDimensionMemberVO : IDeserializationCallback
    {
        #region Serialization

        /// <summary>
        /// Collection this member sits in; Parent, Dimension and IsExpanded all read through it, so
        /// it must be set before they are used.
        /// </summary>
        [System.Runtime.Serialization.DataMember()]
        private FormTableDimensionMemberCollectionVO formTableDimensionMemberCollectionParent;
        [System.Runtime.Serialization.DataMember()]
        private FormTableDimensionMemberCollectionVO formTableDimensionMemberCollectionChild;
        [System.Runtime.Serialization.DataMember()]
        private string id;
        [System.Runtime.Serialization.DataMember()]
        private string cubeId;
        [System.Runtime.Serialization.DataMember()]
        private string name;
        [System.Runtime.Serialization.DataMember()]
        private string text;
        [System.Runtime.Serialization.DataMember()]
        private string levelCaption;
        [System.Runtime.Serialization.DataMember()]
        private bool isDataMember;
        [System.Runtime.Serialization.DataMember()]
        private bool? hasChildrenInCube;
        [System.Runtime.Serialization.DataMember()]
        private bool isPercentage;
        [System.Runtime.Serialization.DataMember()]
        private MemberVO _member = null;
        [System.Runtime.Serialization.DataMember()]
        private FormTableDimensionVO _dimension;
        /// <summary>
        /// Hash of cubeId, kept in step by the CubeId setter and copied unchanged by Clone.
        /// </summary>
        [System.Runtime.Serialization.DataMember()]
        private Int32 _cubeIdhash;
        /// <summary>
        /// Every constructor creates it, and the setter can replace it with another dictionary or
        /// null.
        /// </summary>
        [System.Runtime.Serialization.DataMember()]
        private Dictionary<string, int> _calculatedMemberDependencies = null;
        [System.Runtime.Serialization.DataMember()]
        private MemberCalculatedVO _memberCalculated = null;
        /// <summary>
        /// Excluded from serialization, so it is null after deserialization until assigned again.
        /// </summary>
        [NonSerialized()]
        [XmlIgnore()]
        private Dictionary<string, FormTableDimensionMemberVO> _context;



        #endregion

        #region PROPERTIES

        [System.Xml.Serialization.XmlIgnore()]
        public FormTableDimensionVO Dimension
        {
            // The first read resolves the dimension through the parent collection and stores it;
            // later reads return the stored value even if ParentMembers has since been pointed
            // elsewhere.
            get
            {
                if (_dimension == null)
                    _dimension = this.formTableDimensionMemberCollectionParent.Dimension;
                return _dimension;
            }
        }

        [System.Xml.Serialization.XmlIgnore()]
        public MemberVO Member
        {
            get { return _member; }
            set { _member = value; }
        }

        /// <summary>
        /// The member owning the parent collection; null for a member of a root collection.
        /// </summary>
        public FormTableDimensionMemberVO Parent
        {
            get { return formTableDimensionMemberCollectionParent.Parent; }
        }

        /// <summary>
        /// Write-only; it changes the parent link without removing the member from its old
        /// collection or adding it to the new one.
        /// </summary>
        public FormTableDimensionMemberCollectionVO ParentMembers
        {
            set { formTableDimensionMemberCollectionParent = value; }
        }

        public FormTableDimensionMemberCollectionVO Members
        {
            get { return formTableDimensionMemberCollectionChild; }
            set { formTableDimensionMemberCollectionChild = value; }
        }

        /// <summary>
        /// Counts only the children loaded in Members; HasChildrenInCube is kept separately and is
        /// not consulted.
        /// </summary>
        public bool HasChildren
        {
            get
            {
                return Members.Count > 0;
            }
        }

        public bool? HasChildrenInCube
        {
            get
            {
                return this.hasChildrenInCube;
            }
            set
            {
                this.hasChildrenInCube = value;
            }
        }

        public string Id
        {
            get { return id; }
            set { id = value; }
        }

        public string CubeId
        {
            get
            {
                return cubeId;
            }
            set
            {
                cubeId = value;
                // The value must not be null, because it is hashed at once.
                _cubeIdhash = cubeId.GetHashCode();
            }
        }

        public Int32 CubeIdHash
        {
            get
            {
                return _cubeIdhash;
            }
        }

        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        public string Text
        {
            get { return text; }
            set { text = value; }
        }

        /// <summary>
        /// Counts ancestors by recursion: a top-level member is 0, its child 1, its grandchild 2.
        /// </summary>
        public int Level
        {
            get
            {
                if (Parent == null)
                    return 0;
                else
                    return Parent.Level + 1;
            }
        }
        /// <summary>
        /// Expansion is stored in the parent collection's expanded list, not on the member.
        /// </summary>
        public bool IsExpanded
        {
            get
            {
                return formTableDimensionMemberCollectionParent.isMemberExpanded(this);
            }
        }

        public string LevelCaption
        {
            get { return levelCaption; }
            set { levelCaption = value; }
        }

        public bool IsDataMember
        {
            get { return isDataMember; }
            set { isDataMember = value; }
        }

        /// <summary>
        /// Compares against the deepest level among the members in the dimension's own collection,
        /// ignoring expansion. Example: if the deepest member there is at level 2, only members at
        /// level 2 answer true.
        /// </summary>
        public bool IsMemberInLastLevel
        {
            get { return this.Level == this.Dimension.getLevelMax(); }
        }

        public bool IsPercentage
        {
            get { return isPercentage; }
            set { isPercentage = value; }
        }

        public bool IsCalculatedMember
        {
            get
            {
                return this.MemberCalculated != null;
            }
        }

        public Dictionary<string, int> CalculatedMemberDependencies { get => _calculatedMemberDependencies; set => _calculatedMemberDependencies = value; }

        public MemberCalculatedVO MemberCalculated { get => _memberCalculated; set => _memberCalculated = value; }

        [XmlIgnore()]
        public Dictionary<string, FormTableDimensionMemberVO> Context
        {
            get
            {
                return this._context;
            }
            set
            {
                this._context = value;
            }
        }


        #endregion

        #region Construtores
        /// <summary>
        /// Cria um formTableDimensionMember passando o Parent
        /// </summary>
        /// <param name="formTableDimensionMemberCollectionParent"></param>
        public FormTableDimensionMemberVO(FormTableDimensionMemberCollectionVO formTableDimensionMemberCollectionParent)
        {
            this.formTableDimensionMemberCollectionParent = formTableDimensionMemberCollectionParent;
            this.Members = new FormTableDimensionMemberCollectionVO(this);
            _calculatedMemberDependencies = new Dictionary<string, int>();
        }

        /// <summary>
        /// Cria um formTableDimensionMember passando o Parent, id, name.
        /// </summary>
        /// <param name="formTableDimensionMemberCollectionParent"></param>
        /// <param name="id"></param>
        /// <param name="name"></param>
        public FormTableDimensionMemberVO(FormTableDimensionMemberCollectionVO formTableDimensionMemberCollectionParent, string id, string name, string text)
        {
            this.formTableDimensionMemberCollectionParent = formTableDimensionMemberCollectionParent;
            this.Members = new FormTableDimensionMemberCollectionVO(this);
            this.Id = id;
            this.Name = name;
            this.Text = text;
            _calculatedMemberDependencies = new Dictionary<string, int>();
        }
        #endregion

        #region Statics

        /// <summary>
        /// Builds a one-member setup from cube metadata: a new dimension inside a throwaway
        /// dimension collection, and a parent collection that holds the member. That collection
        /// points to the dimension but is not the dimension's own Members collection, which stays
        /// empty.
        /// </summary>
        public static FormTableDimensionMemberVO Create(DimensionVO dimension, MemberVO member)
        {
            FormTableDimensionCollectionVO formTableDimensionCollection = new FormTableDimensionCollectionVO(null);

            FormTableDimensionVO formTableDimension = formTableDimensionCollection.Add(dimension.getId(), dimension.getName());
            formTableDimension.IsTimeDimension = dimension.isTime();
            formTableDimension.IsAccountDimension = dimension.isAccount();
            formTableDimension.SaveInNonLeafMembers = false;

            FormTableDimensionMemberCollectionVO formTableDimensionMemberCollection_Parent = new FormTableDimensionMemberCollectionVO();
            // The generated unique id serves as both Id and Name, while Text gets the cube
            // member's display name and CubeId its cube id.
            string memberId = member.GenerateUniqueId(dimension);
            FormTableDimensionMemberVO formTableDimensionMember = formTableDimensionMemberCollection_Parent.Add(memberId, memberId, member.getName());
            formTableDimensionMember.HasChildrenInCube = member.HasChildren;
            formTableDimensionMember.CubeId = member.getId();

            HierarchyVO hierarchyVO = dimension.Hierarchys.GetMemberHierarchy(member);
            // Finds the hierarchy that holds the member, asks the member for its level using that
            // hierarchy's index, and takes that level's name as the caption.
            formTableDimensionMember.LevelCaption = hierarchyVO.getNameLevel(member.GetLevel(dimension.Hierarchys.IndexOf(hierarchyVO)));
            formTableDimensionMember.Member = member;
            // Set after the member is added; the member resolves Dimension lazily, so this order
            // is fine as long as nothing reads it earlier.
            formTableDimensionMemberCollection_Parent.Dimension = formTableDimension;

            // Only account members get a percentage flag, and only when they carry the default
            // data-type property.
            if (dimension.isAccount())
            {
                PropertyVO propertyDataType = MemberVO.GetPropertyByAttributeId(AttributeVO.getDefaultDataType(), member.getProperties());
                if (propertyDataType != null)
                {
                    formTableDimensionMember.IsPercentage = propertyDataType.isValuePercentage(dimension.Culture);
                }
            }
            formTableDimensionMember._calculatedMemberDependencies = new Dictionary<string, int>();
            return formTableDimensionMember;
        }

        #endregion

        /// <summary>
        /// Tests ancestry by id rather than by reference, climbing Parent links. Example: with A
        /// &gt; B &gt; C, C.isChild(A) compares B's id with A's, then B.isChild(A) finds A as B's
        /// parent and returns true. A top-level member, a null argument or an equal id gives false.
        /// </summary>
        public bool isChild(FormTableDimensionMemberVO parentMember)
        {
            if (this.Parent == null || parentMember == null)
                return false;

            if (this.id == parentMember.id)
                return false;

            if (parentMember.id == this.Parent.id)
                return true;

            return this.Parent.isChild(parentMember);
        }

        public HierarchyVO GetHierarchy(CubeVO cube)
        {
            DimensionVO dimension;
            return this.GetHierarchy(cube, out dimension);
        }

        /// <summary>
        /// Finds this member's dimension in the cube by the form dimension's Id, then the hierarchy
        /// that holds Member; the cube dimension is handed back through the out parameter.
        /// </summary>
        public HierarchyVO GetHierarchy(CubeVO cube, out DimensionVO dimension)
        {
            dimension = cube.GetDimensionById(this.Dimension.Id);
            return dimension.Hierarchys.GetMemberHierarchy(this.Member);
        }

        /// <summary>
        /// Restores the child collection's link to this member after deserialization, since Parent,
        /// Level and the cache climbs depend on it.
        /// </summary>
        void IDeserializationCallback.OnDeserialization(object sender)
        {
            this.Members.Parent = this;
        }

        /// <summary>
        /// The dependency map and MemberCalculated are shared by reference with the source member,
        /// not copied. Child clones are owned by the clone's child collection.
        /// </summary>
        public FormTableDimensionMemberVO Clone(FormTableDimensionMemberCollectionVO parent = null, bool cloneChildren = true)
        {
            // Without a parent argument, the clone reports the source's collection as its parent
            // but is not added to it; the caller decides where it goes.
            FormTableDimensionMemberVO formTableDimensionMemberCollectionClone = new FormTableDimensionMemberVO(parent == null ? this.formTableDimensionMemberCollectionParent : parent);
            formTableDimensionMemberCollectionClone.Member = this.Member;
            // Replaces the child collection the constructor just created, so the loop below starts
            // from an empty one owned by the clone.
            formTableDimensionMemberCollectionClone.Members = new FormTableDimensionMemberCollectionVO(formTableDimensionMemberCollectionClone);
            formTableDimensionMemberCollectionClone.HasChildrenInCube = this.HasChildrenInCube;
            formTableDimensionMemberCollectionClone.Id = this.Id;
            // Fields are copied directly, bypassing the CubeId setter, so the hash is not
            // recomputed.
            formTableDimensionMemberCollectionClone.cubeId = this.cubeId;
            formTableDimensionMemberCollectionClone._cubeIdhash = this._cubeIdhash;
            formTableDimensionMemberCollectionClone.Name = this.Name;
            formTableDimensionMemberCollectionClone.Text = this.Text;
            formTableDimensionMemberCollectionClone.LevelCaption = this.LevelCaption;
            formTableDimensionMemberCollectionClone.IsDataMember = this.IsDataMember;
            formTableDimensionMemberCollectionClone.IsPercentage = this.IsPercentage;
            formTableDimensionMemberCollectionClone.MemberCalculated = this.MemberCalculated;

            if (cloneChildren)
            {
                foreach (FormTableDimensionMemberVO formTableDimensionMember in this.Members)
                {
                    // Each child clone is parented to the clone's collection and added through
                    // Add, which fills that collection's id cache; with cloneChildren false the
                    // clone has no children.
                    formTableDimensionMemberCollectionClone.Members.Add(formTableDimensionMember.Clone(formTableDimensionMemberCollectionClone.Members));
                }
            }

            formTableDimensionMemberCollectionClone._calculatedMemberDependencies = this._calculatedMemberDependencies;
            return formTableDimensionMemberCollectionClone;
        }
    }
}
