using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Torvadex.Torvadex.VO.Administration
{
    /// <summary>
    /// A member of a dimension. The member tree is held by ChildMembers, and Parents keeps one slot
    /// per hierarchy of the dimension (null for a root or a hierarchy the member is not in); both
    /// are rebuilt by DimensionVO.BuildDimensionMembers and are not serialized.
    /// </summary>
    [Serializable]
    [DataContract]
    public class MemberVO
    {
        private const string dataMemberSuffix = ".DATAMEMBER";

        #region DataMember
        [DataMember]
        private String id;
        [DataMember]
        private String name;
        [DataMember]
        private List<PropertyVO> properties;
        [DataMember]
        private bool built;
        [DataMember]
        private bool delete;
        [DataMember]
        private bool update;
        [DataMember]
        private FormulaVO formula;
        [DataMember]
        private DateTime timeDimensionStartDate;
        [DataMember]
        private DateTime timeDimensionEndDate;
        [NonSerialized]
        private List<MemberVO> childMembers;
        [NonSerialized]
        private List<MemberVO> parents;
        #endregion

        /// <summary>
        /// Day zero of the day counts that date values are stored as (the OLE automation base
        /// date), so 1.0 is 31/12/1899.
        /// </summary>
        public static readonly DateTime BaseDateToConvert = new DateTime(1899, 12, 30);

        public MemberVO()
        {
            this.properties = new List<PropertyVO>();
            this.childMembers = new List<MemberVO>();
            this.parents = new List<MemberVO>();
        }

        public MemberVO(String name) : this()
        {
            this.name = name;
        }

        #region Properties
        public String Id
        {
            get { return id; }
            set { id = value; }
        }

        /// <summary>
        /// The id as a number; 0 when the id is not numeric.
        /// </summary>
        public int IdInInt
        {
            get
            {
                int idInInt;
                return int.TryParse(this.id, out idInInt) ? idInInt : 0;
            }
        }

        public List<MemberVO> ChildMembers
        {
            get { return childMembers ?? (childMembers = new List<MemberVO>()); }
            set { childMembers = value; }
        }

        public List<MemberVO> Parents
        {
            get { return parents; }
            set { parents = value; }
        }

        /// <summary>
        /// The first parent found across the hierarchies, or null for a root member.
        /// </summary>
        public MemberVO Parent
        {
            get { return this.parents == null ? null : this.parents.Find(p => p != null); }
        }

        public String ParentId
        {
            get { return this.Parent == null ? null : this.Parent.getId(); }
        }

        public bool HasChildren
        {
            get { return this.ChildMembers.Count > 0; }
        }

        /// <summary>
        /// Marks the synthetic member that stands above the top members of a dimension.
        /// </summary>
        public bool IsRootMember { get; set; }

        public bool Update
        {
            get { return update; }
            set { update = value; }
        }

        public FormulaVO Formula
        {
            get { return formula; }
            set { formula = value; }
        }

        public DateTime TimeDimensionStartDate
        {
            get { return timeDimensionStartDate; }
            set { timeDimensionStartDate = value; }
        }

        public DateTime TimeDimensionEndDate
        {
            get { return timeDimensionEndDate; }
            set { timeDimensionEndDate = value; }
        }
        #endregion

        public String getId()
        {
            return this.id;
        }

        public void setId(String id)
        {
            this.id = id;
        }

        public String getName()
        {
            return this.name;
        }

        public bool getBuilt()
        {
            return this.built;
        }

        public bool getDelete()
        {
            return this.delete;
        }

        public List<PropertyVO> getProperties()
        {
            return this.properties ?? (this.properties = new List<PropertyVO>());
        }

        #region Tree
        public MemberVO getParentMember()
        {
            return this.Parent;
        }

        /// <summary>
        /// The parent in the hierarchy at that position of the dimension, or null.
        /// </summary>
        public MemberVO GetParent(int hierarchyIndex)
        {
            if (this.parents == null || hierarchyIndex < 0 || hierarchyIndex >= this.parents.Count)
                return null;

            return this.parents[hierarchyIndex];
        }

        public MemberVO GetParent(DimensionVO dimension, HierarchyVO hierarchy)
        {
            return this.GetParent(dimension.Hierarchys.IndexOf(hierarchy));
        }

        /// <summary>
        /// Depth of the member in the hierarchy at that position: 0 for a top member.
        /// </summary>
        public int GetLevel(int hierarchyIndex)
        {
            int level = 0;
            for (MemberVO parent = this.GetParent(hierarchyIndex); parent != null; parent = parent.GetParent(hierarchyIndex))
                level++;

            return level;
        }

        /// <summary>
        /// The member followed by all its descendants, depth first, each once.
        /// </summary>
        public List<MemberVO> DescendantsInc()
        {
            List<MemberVO> descendants = new List<MemberVO>();
            this.AddDescendants(descendants);
            return descendants;
        }

        private void AddDescendants(List<MemberVO> descendants)
        {
            if (descendants.Contains(this))
                return;

            descendants.Add(this);
            foreach (MemberVO child in this.ChildMembers)
                child.AddDescendants(descendants);
        }

        /// <summary>
        /// The next member at the same level of the hierarchy, crossing to the first child of the
        /// parent's next member when the member is the last of its siblings; members holds the
        /// top members of the hierarchy.
        /// </summary>
        public MemberVO NextMember(List<MemberVO> members, int hierarchyIndex)
        {
            return this.GetMemberAtSameLevel(members, hierarchyIndex, 1);
        }

        /// <summary>
        /// The previous member at the same level of the hierarchy, as NextMember.
        /// </summary>
        public MemberVO PrevMember(List<MemberVO> members, int hierarchyIndex)
        {
            return this.GetMemberAtSameLevel(members, hierarchyIndex, -1);
        }

        private MemberVO GetMemberAtSameLevel(List<MemberVO> members, int hierarchyIndex, int step)
        {
            MemberVO parent = this.GetParent(hierarchyIndex);
            List<MemberVO> siblings = parent == null ? members : parent.ChildMembers;
            int index = siblings.IndexOf(this);
            if (index < 0)
                return null;

            if (index + step >= 0 && index + step < siblings.Count)
                return siblings[index + step];

            for (MemberVO neighbour = parent == null ? null : parent.GetMemberAtSameLevel(members, hierarchyIndex, step); neighbour != null; neighbour = neighbour.GetMemberAtSameLevel(members, hierarchyIndex, step))
            {
                if (neighbour.HasChildren)
                    return step > 0 ? neighbour.ChildMembers[0] : neighbour.ChildMembers[neighbour.ChildMembers.Count - 1];
            }

            return null;
        }
        #endregion

        #region Properties of the member
        public PropertyVO GetPropertyByAttributeId(String attributeId)
        {
            return MemberVO.GetPropertyByAttributeId(attributeId, this.getProperties());
        }

        public static PropertyVO GetPropertyByAttributeId(String attributeId, List<PropertyVO> properties)
        {
            if (properties == null)
                return null;

            return properties.Find(p => p.Attribute != null && p.Attribute.getId() == attributeId);
        }

        /// <summary>
        /// The value of the member's property for that attribute, or null when it has none.
        /// </summary>
        public String GetPropertyValue(String attributeId)
        {
            PropertyVO property = this.GetPropertyByAttributeId(attributeId);
            return property == null ? null : property.getValue();
        }
        #endregion

        #region Unique Id
        /// <summary>
        /// "[Dimension].[Hierarchy].[Top].[Child].[Member]": the member's path of names from the
        /// top of the hierarchy, in the member's own hierarchy when none is given.
        /// </summary>
        public String GenerateUniqueId(DimensionVO dimension)
        {
            return this.GenerateUniqueId(dimension, null);
        }

        public String GenerateUniqueId(DimensionVO dimension, HierarchyVO hierarchy)
        {
            hierarchy = this.GetUniqueIdHierarchy(dimension, hierarchy);
            int hierarchyIndex = hierarchy == null ? -1 : dimension.Hierarchys.IndexOf(hierarchy);

            String path = "[" + this.getName() + "]";
            MemberVO member = this;
            for (MemberVO parent = this.GetParentForUniqueId(hierarchy, hierarchyIndex); parent != null; parent = member.GetParentForUniqueId(hierarchy, hierarchyIndex))
            {
                path = "[" + parent.getName() + "]." + path;
                member = parent;
            }

            return String.Format("[{0}].[{1}].{2}", dimension.getName(), hierarchy == null ? dimension.getName() : hierarchy.Name, path);
        }

        /// <summary>
        /// The unique id of the member's own value, apart from its children: the unique id with
        /// ".DATAMEMBER" appended.
        /// </summary>
        public String GenerateUniqueIdDataMember(DimensionVO dimension)
        {
            return this.GenerateUniqueId(dimension) + dataMemberSuffix;
        }

        public String GenerateUniqueIdDataMember(DimensionVO dimension, HierarchyVO hierarchy)
        {
            return this.GenerateUniqueId(dimension, hierarchy) + dataMemberSuffix;
        }

        /// <summary>
        /// "[Dimension].[Hierarchy].[&amp;id]": the member by its id rather than its path.
        /// </summary>
        public String GenerateUniqueIdShorter(DimensionVO dimension)
        {
            return this.GenerateUniqueIdShorter(dimension, null, true);
        }

        /// <summary>
        /// As GenerateUniqueIdShorter(dimension); without includeDimension the leading
        /// "[Dimension]." is left out.
        /// </summary>
        public String GenerateUniqueIdShorter(DimensionVO dimension, HierarchyVO hierarchy, bool includeDimension)
        {
            hierarchy = this.GetUniqueIdHierarchy(dimension, hierarchy);
            return String.Format("{0}[{1}].[&{2}]", includeDimension ? "[" + dimension.getName() + "]." : String.Empty, hierarchy == null ? dimension.getName() : hierarchy.Name, this.getId());
        }

        public String GenerateUniqueIdDataMemberShorter(DimensionVO dimension, HierarchyVO hierarchy, bool includeDimension)
        {
            return this.GenerateUniqueIdShorter(dimension, hierarchy, includeDimension) + dataMemberSuffix;
        }

        public static bool IsUniqueIDDataMember(String uniqueId)
        {
            return !String.IsNullOrEmpty(uniqueId) && uniqueId.ToUpper().EndsWith(dataMemberSuffix);
        }

        private HierarchyVO GetUniqueIdHierarchy(DimensionVO dimension, HierarchyVO hierarchy)
        {
            if (hierarchy != null || dimension.Hierarchys == null || dimension.Hierarchys.Count == 0)
                return hierarchy;

            return dimension.Hierarchys.GetMemberHierarchy(this) ?? dimension.Hierarchys.Default;
        }

        private MemberVO GetParentForUniqueId(HierarchyVO hierarchy, int hierarchyIndex)
        {
            // Parents are set by DimensionVO.BuildDimensionMembers; before that the parent is
            // looked up in the hierarchy's tree.
            if (this.parents != null && this.parents.Count > hierarchyIndex && hierarchyIndex >= 0)
                return this.parents[hierarchyIndex];

            return hierarchy == null ? null : hierarchy.GetMemberParent(hierarchy.Members, this);
        }
        #endregion
    }
}
