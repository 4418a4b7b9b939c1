/*
 * Holds the settings of one dimension filter on a form: the dimension id, the selected members and
 * attributes, a list of design variants, display flags and an optional parameter code, all
 * serialized through data contract fields. Query properties such as HasMember and IsParameter read
 * those lists and codes. PageId and GetPageName turn the same state into a key string and a
 * display label, and in both a parameter code takes precedence over the dimension-based value.
 * Clone copies the settings into a new instance, and CreateFiltersFromDesigners uses it to expand
 * every design entry into a filter of its own. IsEqual and the static lookups compare or search
 * filters by dimension id.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Runtime.Serialization;
using Torvadex.Torvadex.VO.Administration;

namespace Torvadex.Torvadex.VO.Forms
{
    /// <summary>
    /// Both [Serializable] and [DataContract] are applied. For the data contract, the [DataMember]
    /// attributes sit on the private fields, so the field names rather than the property names
    /// become the serialized member names, and renaming a field changes the contract.
    /// </summary>
    [Serializable]
    [DataContract]
    public class FormFilterVO
    {
        [DataMember]
        private string dimensionId;

        [DataMember]
        private bool _pivot;

        [DataMember]
        private string filterType;

        [DataMember]
        private List<FormFilterAttributeVO> attributes;

        [DataMember]
        private List<FormFilterMemberVO> members;

        [DataMember]
        private List<FormFilterDesignVO> _designFilters;

        [DataMember]
        private bool saveInNonLeafMembers;

        [DataMember]
        private bool visible;

        [DataMember]
        private bool filterOnlyDimensionLeaves;

        [DataMember]
        private FormFilterType _designType;

        /// <summary>
        /// Defaults to Id, so an unchanged filter gets the bare dimension id from GetPageId. Only
        /// the Attribute value makes the hidden subtype part of the page id and of the page name.
        /// </summary>
        [DataMember]
        private WebDataSelectorDimensionFieldType _designTypeHiddenType = WebDataSelectorDimensionFieldType.Id;

        [DataMember]
        private string _designTypeHiddenSubType;

        [DataMember]
        private WebDataSelectorDimensionFieldType _designTypeField1Type = WebDataSelectorDimensionFieldType.Id;

        [DataMember]
        private string _designTypeField1SubType;

        /// <summary>
        /// Unlike the first field, which defaults to Id, the second field defaults to Name.
        /// </summary>
        [DataMember]
        private WebDataSelectorDimensionFieldType _designTypeField2Type = WebDataSelectorDimensionFieldType.Name;

        [DataMember]
        private string _designTypeField2SubType;

        [DataMember]
        private FormFilterViewType _viewType;

        [DataMember]
        private bool _showDataMembers;

        [DataMember]
        private string memberSelectedId;

        [DataMember]
        private int? _hierarchyCode;

        [DataMember]
        private bool _showAllHierarchysMembers;

        /// <summary>
        /// Explicit page id set through PageId; while it is null or empty, the getter derives the
        /// value instead.
        /// </summary>
        [DataMember]
        private string _pageId;

        [DataMember]
        private bool? _keepMembersOrder;

        /// <summary>
        /// When this has a value the filter counts as a parameter: IsParameter returns true, PageId
        /// builds its parameter form, and GetPageName looks the code up among the form's
        /// parameters.
        /// </summary>
        [DataMember]
        private int? _parameterCode;

        [DataMember]
        private bool _isMembersCalculatedSpecialCreated;

        public String FilterType
        {
            get { return filterType; }
            set { filterType = value; }
        }
        public String DimensionId
        {
            get { return dimensionId; }
            set { dimensionId = value; }
        }
        public bool Pivot
        {
            get { return _pivot; }
            set { _pivot = value; }
        }
        public List<FormFilterAttributeVO> Attributes
        {
            get { return attributes; }
            set { attributes = value; }
        }
        public List<FormFilterMemberVO> Members
        {
            get { return members; }
            set { members = value; }
        }
        public List<FormFilterDesignVO> DesignFilters
        {
            // Creates the list on first read when the field is null, so callers get an empty list
            // rather than null. This covers a field that was never assigned, as after data
            // contract deserialization, which does not run the constructor, and also DesignFilters
            // having been set to null.
            get
            {
                if (_designFilters == null)
                {
                    _designFilters = new List<FormFilterDesignVO>();
                }
                return _designFilters;
            }
            set { _designFilters = value; }
        }
        public bool SaveInNonLeafMembers
        {
            get { return saveInNonLeafMembers; }
            set { saveInNonLeafMembers = value; }
        }
        public bool Visible
        {
            get { return visible; }
            set { visible = value; }
        }
        public String MemberSelectedId
        {
            get { return memberSelectedId; }
            set { memberSelectedId = value; }
        }
        public bool FilterOnlyDimensionLeaves
        {
            get { return filterOnlyDimensionLeaves; }
            set { filterOnlyDimensionLeaves = value; }
        }
        public FormFilterType DesignType
        {
            get { return _designType; }
            set { _designType = value; }
        }
        public WebDataSelectorDimensionFieldType DesignTypeHiddenType
        {
            get { return _designTypeHiddenType; }
            set { _designTypeHiddenType = value; }
        }
        public String DesignTypeHiddenSubType
        {
            get { return _designTypeHiddenSubType; }
            set { _designTypeHiddenSubType = value; }
        }
        public WebDataSelectorDimensionFieldType DesignTypeField1Type
        {
            get { return _designTypeField1Type; }
            set { _designTypeField1Type = value; }
        }
        public String DesignTypeField1SubType
        {
            get { return _designTypeField1SubType; }
            set { _designTypeField1SubType = value; }
        }
        public WebDataSelectorDimensionFieldType DesignTypeField2Type
        {
            get { return _designTypeField2Type; }
            set { _designTypeField2Type = value; }
        }
        public String DesignTypeField2SubType
        {
            get { return _designTypeField2SubType; }
            set { _designTypeField2SubType = value; }
        }

		#region Properties
		#region HasMember
		/// <summary>
		/// Retorna se há pelo menos um membro definido.
		/// </summary>        
		public bool HasMember
		{
			// Stops at the first member whose MemberId is not null or empty, and an empty Members
			// list gives false. HasAttribute and HasParameter below follow the same pattern on
			// other member fields.
			get
			{
				foreach (FormFilterMemberVO member in Members)
				{
					if (!string.IsNullOrEmpty(member.MemberId))
					{
						return true;
					}
				}
				return false;
			}
		}
		#endregion

		#region HasAttribute
		/// <summary>
		/// Retorna se há pelo menos um membro definido como atributo
		/// </summary>
		public bool HasAttribute
		{
			get
			{
				foreach (FormFilterMemberVO member in Members)
				{
                    if (!string.IsNullOrEmpty(member.AttributeId))
                    {
						return true;
					}
				}
				return false;
			}
		}
		#endregion
		#region HasParameter
		/// <summary>
		/// Retorna se há pelo menos um membro definido como valor de parâmetro
		/// </summary>
		public bool HasParameter
		{
			get
			{
				foreach (FormFilterMemberVO member in Members)
				{
					// A member counts if either its current value or its default is set, so a
					// parameter that has only a default still makes this true.
					if (!string.IsNullOrEmpty(member.ParameterValue) || 
					    !string.IsNullOrEmpty(member.ParameterValueDefault))
					{
						return true;
                    }
                }

				return false;
			}
		}
		#endregion
		#endregion

		public FormFilterViewType ViewType
        {
            get { return _viewType; }
            set { _viewType = value; }
        }

        public bool ShowDataMembers
        {
            get { return _showDataMembers; }
            set { _showDataMembers = value; }
        }
        /// <summary>
        /// Utilizado para definir em WunFieldSourcePanel caso o dimension field 
        /// </summary>
        public String PageId
        {
            // Precedence: an explicit _pageId wins. Otherwise a parameter code yields
            // "dimension|Parameter|code", so DimensionId "D" with code 3 gives "D|Parameter|3".
            // Otherwise GetPageId builds the key from the hidden field type and subtype.
            get
            {
                if (!string.IsNullOrEmpty(_pageId))
                {
                    return _pageId;
                }
                else if (ParameterCode.HasValue)
                {
                    return string.Format("{0}|Parameter|{1}", DimensionId, ParameterCode.Value);
                }
                else
                {
                    return GetPageId(DimensionId, DesignTypeHiddenType, DesignTypeHiddenSubType);
				}
            }
            set { _pageId = value; }
        }

        public int? HierarchyCode
        {
            get { return _hierarchyCode; }
            set { _hierarchyCode = value; }
        }

        public bool ShowAllHierarchysMembers
        {
            get { return _showAllHierarchysMembers; }
            set { _showAllHierarchysMembers = value; }
        }

        /// <summary>
        /// Informa se os membros devem permanecer na ordem como foram definidos para este filtro.
        /// </summary>
        public bool? KeepMembersOrder
        {
            get { return _keepMembersOrder; }
            set { _keepMembersOrder = value; }
        }

        /// <summary>
        /// Informa qual é o código do parâmetro
        /// </summary>
        public int? ParameterCode
        {
            get { return _parameterCode; }
            set { _parameterCode = value; }
        }

		#region IsParameter
		/// <summary>
		/// Indica se esse filtro é um parâmetro 
		/// </summary>
		public bool IsParameter
		{
			get
			{
				// This is the same test PageId uses for its parameter branch, so a filter with a
				// code is keyed by that code whatever its hidden field type is.
				return  ParameterCode != null;
            }
		}
        #endregion

        public bool IsMembersCalculatedSpecialCreated
        {
            get { return _isMembersCalculatedSpecialCreated; }
            set { _isMembersCalculatedSpecialCreated = value; }
        }

        /// <summary>
        /// Starts with three empty lists, no hierarchy code and Visible set to true. Every other
        /// field keeps its initializer or its type's default, for example Pivot false and no
        /// parameter code.
        /// </summary>
        public FormFilterVO()
        {
            attributes = new List<FormFilterAttributeVO>();
            members = new List<FormFilterMemberVO>();
            _designFilters = new List<FormFilterDesignVO>();
            _hierarchyCode = null;
            this.ShowAllHierarchysMembers = false;
            this.Visible = true;
        }

        /// <summary>
        /// Builds a new filter through the constructor and assigns the settings one by one. The
        /// three lists are rebuilt by calling Clone on each element, so adding or removing entries
        /// in the copy's lists leaves the original's lists unchanged. A field added to this class
        /// is copied only if a line for it is added here.
        /// </summary>
        public FormFilterVO Clone()
        {
            FormFilterVO filterClone = new FormFilterVO();
            filterClone.DimensionId = DimensionId;
            filterClone.Pivot = Pivot;
            foreach (FormFilterAttributeVO attribute in Attributes)
            {
                filterClone.Attributes.Add(attribute.Clone());
            }
            foreach (FormFilterMemberVO member in members)
            {
                filterClone.Members.Add(member.Clone());
            }
            foreach (FormFilterDesignVO designFilter in DesignFilters)
            {
                filterClone.DesignFilters.Add(designFilter.Clone());
            }
            filterClone.SaveInNonLeafMembers = SaveInNonLeafMembers;
            filterClone.ShowDataMembers = ShowDataMembers;
            filterClone.Visible = Visible;
            filterClone.FilterType = FilterType;
            filterClone.FilterOnlyDimensionLeaves = FilterOnlyDimensionLeaves;
            filterClone.DesignType = DesignType;
            filterClone.DesignTypeHiddenType = DesignTypeHiddenType;
            filterClone.DesignTypeHiddenSubType = DesignTypeHiddenSubType;
            filterClone.DesignTypeField1Type = DesignTypeField1Type;
            filterClone.DesignTypeField1SubType = DesignTypeField1SubType;
            filterClone.DesignTypeField2Type = DesignTypeField2Type;
            filterClone.DesignTypeField2SubType = DesignTypeField2SubType;
            filterClone.ViewType = ViewType;
            filterClone.MemberSelectedId = MemberSelectedId;
            filterClone.HierarchyCode = HierarchyCode;
            filterClone.ShowAllHierarchysMembers = ShowAllHierarchysMembers;
            filterClone.KeepMembersOrder = KeepMembersOrder;
            filterClone.ParameterCode = ParameterCode;
            filterClone.IsMembersCalculatedSpecialCreated = IsMembersCalculatedSpecialCreated;
            return filterClone;
        }

        /// <summary>
        /// Compares the dimension id, then members, attributes and design filters by position, and
        /// returns false at the first difference. Other settings such as Pivot, Visible, ViewType
        /// or ParameterCode are not compared. Because members are compared by position, reordering
        /// them makes two otherwise identical filters unequal. The argument must not be null.
        /// </summary>
        public bool IsEqual(FormFilterVO filter)
        {
            if (DimensionId != filter.DimensionId)
            {
                return false;
            }

            if (Members.Count != filter.Members.Count)
            {
                return false;
            }

            // Each member pair must match on MemberId and Aggregation only.
            for (int i = 0; i < Members.Count; i++)
            {
                FormFilterMemberVO filterMember = Members[i];
                FormFilterMemberVO FilterMember = filter.Members[i];

                if (filterMember.MemberId != FilterMember.MemberId)
                {
                    return false;
                }

                if (filterMember.Aggregation != FilterMember.Aggregation)
                {
                    return false;
                }
            }

            if (Attributes.Count != filter.Attributes.Count)
            {
                return false;
            }

            for (int i = 0; i < Attributes.Count; i++)
            {
                FormFilterAttributeVO filterAttribute = Attributes[i];
                FormFilterAttributeVO FilterAttribute = filter.Attributes[i];

                if (filterAttribute.AttributeId != FilterAttribute.AttributeId)
                {
                    return false;
                }

                if (filterAttribute.ValueSelected != FilterAttribute.ValueSelected)
                {
                    return false;
                }

                // Values are checked by count and then by membership, so their order does not
                // matter, unlike the order of the attributes themselves.
                if (filterAttribute.Values.Count != FilterAttribute.Values.Count)
                {
                    return false;
                }

                foreach (String value in filterAttribute.Values)
                {
                    if (!FilterAttribute.Values.Contains(value))
                    {
                        return false;
                    }
                }
            }

            if (DesignFilters.Count != filter.DesignFilters.Count)
            {
                return false;
            }

            // Design entries are compared pairwise in list order, on their design type and on all
            // three field type and subtype pairs.
            for (int i = 0; i < DesignFilters.Count; i++)
            {
                FormFilterDesignVO designFilter = DesignFilters[i];
                FormFilterDesignVO DesignFilter = filter.DesignFilters[i];

                if (designFilter.DesignType != DesignFilter.DesignType)
                {
                    return false;
                }

                if (designFilter.DesignTypeField1Type != DesignFilter.DesignTypeField1Type)
                {
                    return false;
                }

                if (designFilter.DesignTypeField1SubType != DesignFilter.DesignTypeField1SubType)
                {
                    return false;
                }

                if (designFilter.DesignTypeField2Type != DesignFilter.DesignTypeField2Type)
                {
                    return false;
                }

                if (designFilter.DesignTypeField2SubType != DesignFilter.DesignTypeField2SubType)
                {
                    return false;
                }

                if (designFilter.DesignTypeHiddenType != DesignFilter.DesignTypeHiddenType)
                {
                    return false;
                }

                if (designFilter.DesignTypeHiddenSubType != DesignFilter.DesignTypeHiddenSubType)
                {
                    return false;
                }
            }

            return true;
        }
        /// <summary>
        /// Linear search that returns the first filter whose DimensionId equals the given id under
        /// ordinal string equality. It returns null when none matches or the list is empty.
        /// </summary>
        public static FormFilterVO GetFormFilterByDimensionId(List<FormFilterVO> formFilters, String dimensionId)
        {
            foreach (FormFilterVO formFilter in formFilters)
            {
                if (formFilter.DimensionId == dimensionId)
                {
                    return formFilter;
                }
            }
            return null;
        }

        /// <summary>
        /// Finds the filter for the dimension's id and resolves that filter's MemberSelectedId
        /// through the dimension. Returns null when no filter exists; otherwise it returns whatever
        /// getMemberByUniqueId returns.
        /// </summary>
        public static MemberVO GetSelectedMemberByDimensionId(List<FormFilterVO> formFilters, DimensionVO dimension)
		{
            FormFilterVO filterForm = GetFormFilterByDimensionId(formFilters, dimension.getId());
            if (filterForm != null)
            {
                return dimension.getMemberByUniqueId(filterForm.MemberSelectedId);
            }
            return null;
        }

		#region GetSelectedMemberInRestriction
		/// <summary>
		/// Retorna o Id do membro, mesmo que esteja em um parâmetro.
		/// </summary>        
		public String GetSelectedMemberInRestriction(CubeVO cube)
		{
			// Only Members[0] is ever read, and with no members the result is an empty string.
			if (Members.Count <= 0)
			{
				return string.Empty;
			}

			// A direct member id wins over any parameter values and needs no cube lookup.
			if (!string.IsNullOrEmpty(Members[0].MemberId))
            {
				return Members[0].MemberId;
            }

			DimensionVO dimension = cube.GetDimensionById(DimensionId);
			if (dimension == null)
            {
				return string.Empty;
            }

			MemberVO member = null;
            // The current parameter value is used when set, otherwise the default. For example, an
            // empty ParameterValue with ParameterValueDefault "X" looks up "X" as a unique id in
            // the dimension, and an unknown id leads to the empty string below.
            if (string.IsNullOrEmpty(Members[0].ParameterValue))
            {
				member = dimension.getMemberByUniqueId(Members[0].ParameterValueDefault);
			}
			else
			{
				member = dimension.getMemberByUniqueId(Members[0].ParameterValue);
		    }

			if (member == null)
			{
				return string.Empty;
			}

			return member.getId();
		}
		#endregion

		/// <summary>
		/// Builds the page key from a dimension id. A null or empty id gives an empty string. An
		/// Attribute field type appends the subtype after a pipe, so "D" with subtype "A" gives
		/// "D|A". Any other type returns the id unchanged. The parameter form in PageId uses the
		/// same pipe separator.
		/// </summary>
		public static String GetPageId(String dimensionId, WebDataSelectorDimensionFieldType type, String subType)
        {
			if (string.IsNullOrEmpty(dimensionId))
                {
				return string.Empty;
            }

            if (type == WebDataSelectorDimensionFieldType.Attribute)
            {
				return string.Format("{0}|{1}", dimensionId, subType);
            }
            return dimensionId;
        }
        /// <summary>
        /// Expands each DesignFilters entry into its own filter: a full clone of this one whose
        /// seven design settings are overwritten with the entry's values. With no design entries
        /// the result is an empty list.
        /// </summary>
        public List<FormFilterVO> CreateFiltersFromDesigners()
        {
            List<FormFilterVO> formFilters = new List<FormFilterVO>();
            foreach (FormFilterDesignVO designFilter in DesignFilters)
            {
                // Each result is a separate clone, so it also carries its own copy of every design
                // entry, not only the one it was built from.
                FormFilterVO filter = Clone();
                filter.DesignType = designFilter.DesignType;
                filter.DesignTypeHiddenType = designFilter.DesignTypeHiddenType;
                filter.DesignTypeHiddenSubType = designFilter.DesignTypeHiddenSubType;
                filter.DesignTypeField1Type = designFilter.DesignTypeField1Type;
                filter.DesignTypeField1SubType = designFilter.DesignTypeField1SubType;
                filter.DesignTypeField2Type = designFilter.DesignTypeField2Type;
                filter.DesignTypeField2SubType = designFilter.DesignTypeField2SubType;
                formFilters.Add(filter);
            }
            return formFilters;
        }

        /// <summary>
        /// Builds a display label. It is the parameter's name when ParameterCode matches a
        /// parameter of the form. Otherwise it is the dimension name, followed by " (attribute) "
        /// when the hidden field is an attribute the dimension knows. For example, dimension
        /// "Region" with attribute "Code" gives "Region (Code) ", including the trailing space. An
        /// unknown dimension yields an empty string.
        /// </summary>
        public String GetPageName(CubeVO cube, FormVO form)
        {
            StringBuilder sb = new StringBuilder();

			FormParameterVO parameter = ParameterCode.HasValue ? form.Parameters.GetParameter(ParameterCode.Value) : null;
			if (parameter != null)
			{
				sb.AppendFormat("{0}", parameter.Name);
			}

            // Checks the built text rather than the parameter, so a parameter with an empty name
            // falls through to the dimension label.
            if (sb.Length > 0)
            {
                return sb.ToString();
            }
            
            DimensionVO dimension = cube.GetDimensionById(dimensionId);
			if (dimension != null)
            {
                sb.Append(dimension.getName());
                if (DesignTypeHiddenType == WebDataSelectorDimensionFieldType.Attribute)
                {
                    AttributeVO attribute = dimension.GetAttributeById(DesignTypeHiddenSubType);
                    if (attribute != null)
                    {
                        sb.AppendFormat(" ({0}) ", attribute.getName());
                    }
                }            
            }
            return sb.ToString();
        }
    }    
}
