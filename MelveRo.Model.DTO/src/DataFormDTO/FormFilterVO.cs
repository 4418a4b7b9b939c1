/*
 * Holds the serializable settings of one dimension filter on a data form: its dimension, selected
 * members and attributes, design-field choices and an optional parameter link. The constructor
 * fills the three lists so they start empty, and DesignFilters also rebuilds an empty list on read
 * if it was set to null. PageId derives a key from the explicit value, the parameter code or the
 * hidden design type, in that order. Clone and CreateFiltersFromDesigners rely on PageId being
 * recomputed when no explicit value is set. To and From map field by field to and from the
 * Torvadex VO of the same name, turning null lists into empty ones.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using Torvadex.Torvadex.VO.Forms;
using Torvadex.Torvadex.VO;
namespace MelveRo.Model.DTO.DataFormDTO
{
    [Serializable]
    [DataContract]
    public class FormFilterVO
    {
        /// <summary>
        /// Every field carries [DataMember] under [DataContract], so the serialized shape follows
        /// these private fields rather than the properties. As a result, a lazy getter such as
        /// DesignFilters does not run when the data is written.
        /// </summary>
        [DataMember]
        private string dimensionId;
        [DataMember]
        private bool _pivot;
        /// <summary>
        /// The hidden, Field1 and Field2 types start at Id, Id and Name. Clone,
        /// CreateFiltersFromDesigners and From overwrite them with copied values.
        /// </summary>
        [DataMember]
        private WebDataSelectorDimensionFieldType _designTypeHiddenType = WebDataSelectorDimensionFieldType.Id;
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
        [DataMember]
        private string _designTypeHiddenSubType;
        [DataMember]
        private WebDataSelectorDimensionFieldType _designTypeField1Type = WebDataSelectorDimensionFieldType.Id;
        [DataMember]
        private string _designTypeField1SubType;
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
        [DataMember]
        private string _pageId;
        /// <summary>
        /// Nullable, so null means no choice was made, which is distinct from false. IsEqual does
        /// not look at it.
        /// </summary>
        [DataMember]
        private bool? _keepMembersOrder;

               /// <summary>
               /// When set, this code makes IsParameter true and takes precedence over the hidden
               /// design type in the computed PageId.
               /// </summary>
               [DataMember]
        private int? _parameterCode;

               [DataMember]
        private bool _isMembersCalculatedSpecialCreated;

               public string FilterType { get { return filterType; } set { filterType = value; } }

               public string DimensionId
        {
            get { return dimensionId; }
            set { dimensionId = value; }
        }

               public bool Pivot
        {
            get { return _pivot; }
            set { _pivot = value; }
        }

        /// <summary>
        /// Lista de atributos do dimension filter configurado
        /// </summary>
               public List<FormFilterAttributeVO> Attributes
        {
            get { return attributes; }
            set { attributes = value; }
        }

        /// <summary>
        /// Lista de membros do dimension filter configurado
        /// </summary>
               public List<FormFilterMemberVO> Members
        {
            get { return members; }
            set { members = value; }
        }

               /// <summary>
               /// The setter accepts null, but the getter replaces a null with a new empty list and
               /// keeps it. Readers such as IsEqual and CreateFiltersFromDesigners therefore never
               /// see null here.
               /// </summary>
               public List<FormFilterDesignVO> DesignFilters
        {
            get
            {
                if (_designFilters == null)
                    _designFilters = new List<FormFilterDesignVO>();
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

               public string MemberSelectedId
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


               public string DesignTypeHiddenSubType
        {
            get { return _designTypeHiddenSubType; }
            set { _designTypeHiddenSubType = value; }
        }

               public WebDataSelectorDimensionFieldType DesignTypeField1Type
        {
            get { return _designTypeField1Type; }
            set { _designTypeField1Type = value; }
        }

               public string DesignTypeField1SubType
        {
            get { return _designTypeField1SubType; }
            set { _designTypeField1SubType = value; }
        }

               public WebDataSelectorDimensionFieldType DesignTypeField2Type
        {
            get { return _designTypeField2Type; }
            set { _designTypeField2Type = value; }
        }

               public string DesignTypeField2SubType
        {
            get { return _designTypeField2SubType; }
            set { _designTypeField2SubType = value; }
        }

               /// <summary>
               /// Scans Members in order and stops at the first member with a non-empty MemberId.
               /// An empty list gives false. Members must be non-null, since its setter allows null
               /// and foreach would then throw.
               /// </summary>
               public bool HasMember
        {
            get
            {
                foreach (var item in this.Members)
                {
                    if (!String.IsNullOrEmpty(item.MemberId))
                        return true;
                }
                return false;
            }
        }

               /// <summary>
               /// Reads the Members list and returns true at the first entry whose AttributeId is
               /// non-empty. An empty list gives false, and a null Members list throws.
               /// </summary>
               public bool HasAttribute
        {
            get
            {
                foreach (var item in this.Members)
                {
                    if (!String.IsNullOrEmpty(item.AttributeId))
                        return true;
                }
                return false;
            }
        }

               /// <summary>
               /// Returns true as soon as any member has a non-empty ParameterValue or
               /// ParameterValueDefault. Either one is enough, so a member with only a default
               /// value still counts.
               /// </summary>
               public bool HasParameter
        {
            get
            {
                foreach (var item in this.Members)
                {
                    if (!String.IsNullOrEmpty(item.ParameterValue) || !String.IsNullOrEmpty(item.ParameterValueDefault))
                        return true;
                }
                return false;
            }
        }
        /// <summary>
        /// Tipo de visualização do filtro no designer do formulário.
        /// </summary>
               public FormFilterViewType ViewType
        {
            get { return _viewType; }
            set { _viewType = value; }
        }

        /// <summary>
        /// Indica se no campo data será apresentado a opção de que na lista também mostre o campo dados do membro
        /// </summary>
               public bool ShowDataMembers
        {
            get { return _showDataMembers; }
            set { _showDataMembers = value; }
        }

               /// <summary>
               /// Resolves in order: a non-empty explicit value, then a parameter key, then
               /// GetPageId on the hidden design type. For DimensionId "Region" and ParameterCode 7
               /// it returns "Region|Parameter|7". With no code, hidden type Attribute and subtype
               /// "Color", it returns "Region|Color". With any other hidden type it returns
               /// "Region". The computed forms follow later changes to these properties, and
               /// setting null or an empty string falls back to them.
               /// </summary>
               public string PageId
        {
            get
            {
                if (!String.IsNullOrEmpty(_pageId))
                {
                    return _pageId;
                }
                else if (this.ParameterCode.HasValue)
                {
                    return String.Format("{0}|Parameter|{1}", this.DimensionId, this.ParameterCode.Value);
                }
                else
                {
                    return GetPageId(this.DimensionId, this.DesignTypeHiddenType, this.DesignTypeHiddenSubType);
                }
            }
            set
            {
                _pageId = value;
            }
        }

               /// <summary>
               /// Starts all three lists empty and Visible as true. HierarchyCode null and
               /// ShowAllHierarchysMembers false repeat the field defaults.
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
        /// Retorna um clone do filtro e suas dependências
        /// </summary>
               public FormFilterVO Clone()
        {
            // Each list is rebuilt from each element's own Clone, so adding or removing entries on
            // the copy leaves this filter's lists untouched. A null Attributes or Members list
            // stays null in the copy. DesignFilters is never null here because its getter creates
            // a list.
            var clone = new FormFilterVO
            {
                DimensionId = this.DimensionId,
                Pivot = this.Pivot,
                SaveInNonLeafMembers = this.SaveInNonLeafMembers,
                Attributes = this.Attributes?.Select(x => x.Clone()).ToList(),
                ShowDataMembers = this.ShowDataMembers,
                DesignFilters = this.DesignFilters?.Select(x => x.Clone()).ToList(),
                Visible = this.Visible,
                Members = this.members?.Select(x => x.Clone()).ToList(),
                FilterType = this.FilterType,
                FilterOnlyDimensionLeaves = this.FilterOnlyDimensionLeaves,
                DesignType = this.DesignType,
                DesignTypeHiddenType = this.DesignTypeHiddenType,
                DesignTypeHiddenSubType = this.DesignTypeHiddenSubType,
                DesignTypeField1Type = this.DesignTypeField1Type,
                DesignTypeField1SubType = this.DesignTypeField1SubType,
                DesignTypeField2Type = this.DesignTypeField2Type,
                DesignTypeField2SubType = this.DesignTypeField2SubType,
                ViewType = this.ViewType,
                MemberSelectedId = this.MemberSelectedId,
                HierarchyCode = this.HierarchyCode,
                ShowAllHierarchysMembers = this.ShowAllHierarchysMembers,
                KeepMembersOrder = this.KeepMembersOrder,
                ParameterCode = this.ParameterCode,
                IsMembersCalculatedSpecialCreated = this.IsMembersCalculatedSpecialCreated,
            };
            // Only an explicitly set page id is copied; otherwise the clone computes its own.
            clone.PageId = this._pageId;
            return clone;
        }

        /// <summary>
        /// Compara se os filtros são iguais baseando-se no DimensionId e Membros
        /// </summary>
               public bool IsEqual(FormFilterVO filter)
        {
            // Throws if filter is null. Compares DimensionId, then Members position by position on
            // MemberId and Aggregation, then Attributes position by position, then the seven
            // design fields of each design filter; the first difference returns false. PageId,
            // ParameterCode, Pivot and the filter-level hidden and field types are not compared.
            if (this.DimensionId != filter.DimensionId)
            {
                return false;
            }

            // não compara visible pois um pode estar escondido e o outro não
            // não compara DesignType pois um pode ser programado com data linha e os dois serem igual
            if (this.Members.Count != filter.Members.Count)
            {
                return false;
            }

            // Member order matters: the same members in a different order make the filters
            // unequal. Members and Attributes must be non-null on both sides, or reading Count
            // throws.
            for (int i = 0; i < this.Members.Count; i++)
            {
                FormFilterMemberVO member = this.Members[i];
                FormFilterMemberVO memberOther = filter.Members[i];

                if (member.MemberId != memberOther.MemberId)
                {
                    return false;
                }

                if (member.Aggregation != memberOther.Aggregation)
                {
                    return false;
                }
            }

            if (this.Attributes.Count != filter.Attributes.Count)
            {
                return false;
            }

            for (int i = 0; i < this.Attributes.Count; i++)
            {
                FormFilterAttributeVO attribute = this.Attributes[i];
                FormFilterAttributeVO attributeOther = filter.Attributes[i];

                if (attribute.AttributeId != attributeOther.AttributeId)
                {
                    return false;
                }

                if (attribute.ValueSelected != attributeOther.ValueSelected)
                {
                    return false;
                }

                if (attribute.Values.Count != attributeOther.Values.Count)
                {
                    return false;
                }

                // Attribute values are matched by containment, so their order is ignored once the
                // counts agree. With repeats, ["a","a"] against ["a","b"] passes, because both
                // counts are 2 and "a" is in the other list.
                foreach (string value in attribute.Values)
                {
                    if (!attributeOther.Values.Contains(value))
                    {
                        return false;
                    }
                }
            }

            if (this.DesignFilters.Count != filter.DesignFilters.Count)
            {
                return false;
            }

            for (int i = 0; i < this.DesignFilters.Count; i++)
            {
                FormFilterDesignVO design = this.DesignFilters[i];
                FormFilterDesignVO designOther = filter.DesignFilters[i];

                if (design.DesignType != designOther.DesignType)
                {
                    return false;
                }

                if (design.DesignTypeField1Type != designOther.DesignTypeField1Type)
                {
                    return false;
                }

                if (design.DesignTypeField1SubType != designOther.DesignTypeField1SubType)
                {
                    return false;
                }


                if (design.DesignTypeField2Type != designOther.DesignTypeField2Type)
                {
                    return false;
                }

                if (design.DesignTypeField2SubType != designOther.DesignTypeField2SubType)
                {
                    return false;
                }


                if (design.DesignTypeHiddenType != designOther.DesignTypeHiddenType)
                {
                    return false;
                }

                if (design.DesignTypeHiddenSubType != designOther.DesignTypeHiddenSubType)
                {
                    return false;
                }
            }

            return true;
        }

               /// <summary>
               /// Linear scan that returns the first filter whose DimensionId equals dimensionId
               /// under ordinal string comparison, so with duplicates the earlier filter wins. A
               /// null dimensionId matches a filter whose DimensionId is null. No match gives null.
               /// Throws if the list is null or holds a null filter before the match.
               /// </summary>
               public static FormFilterVO GetFormFilterByDimensionId(List<FormFilterVO> formFilters, String dimensionId)
        {
            foreach (FormFilterVO filter in formFilters)
            {
                if (filter.DimensionId == dimensionId)
                {
                    return filter;
                }
            }

            return null;
        }

               public int? HierarchyCode { get => _hierarchyCode; set => _hierarchyCode = value; }
               public bool ShowAllHierarchysMembers { get => _showAllHierarchysMembers; set => _showAllHierarchysMembers = value; }
               public bool? KeepMembersOrder { get => _keepMembersOrder; set => _keepMembersOrder = value; }
               public int? ParameterCode { get => _parameterCode; set => _parameterCode = value; }
               /// <summary>
               /// Derived only from ParameterCode having a value. It has no backing field, so it is
               /// not serialized on its own.
               /// </summary>
               public bool IsParameter { get => this.ParameterCode.HasValue; }
               public bool IsMembersCalculatedSpecialCreated { get => _isMembersCalculatedSpecialCreated; set => _isMembersCalculatedSpecialCreated = value; }
               /// <summary>
               /// Builds the non-parameter page key: empty for a null or empty dimensionId,
               /// "dimensionId|subType" for the Attribute type, and otherwise the dimensionId
               /// alone. A null subType with Attribute gives "Region|", because String.Format
               /// writes null as empty.
               /// </summary>
               public static String GetPageId(String dimensionId, WebDataSelectorDimensionFieldType type, String subType)
        {
            if (String.IsNullOrEmpty(dimensionId))
            {
                return string.Empty;
            }
            else if (type == WebDataSelectorDimensionFieldType.Attribute)
            {
                return String.Format("{0}|{1}", dimensionId, subType);
            }
            else
            {
                return dimensionId;
            }
        }

        /// <summary>
        /// Cria uma lista de filtros de acordo com os designers do modelo de seleção escolhido.
        /// Ex: Caso o designDefault seja atributo então cria um filtro com o mesmo atributo definido no designDefault.
        /// Mas se o modelo escolhido no designado for membro então cria dois filtros, um para data coluna e outro para data linha
        /// com membro e id e membro nome respectivamente.
        /// </summary>
               public List<FormFilterVO> CreateFiltersFromDesigners()
        {
            // Yields one filter per design filter, in list order, and an empty list when there are
            // no design filters. Each result is a full Clone whose seven design properties are
            // overwritten from its designer. Since Clone copies only an explicit page id, a result
            // without one computes PageId from its new hidden type; for example, hidden type
            // Attribute with subtype "Color" on dimension "Region" gives "Region|Color". Each
            // clone still carries the full copied DesignFilters list.
            List<FormFilterVO> filters = new List<FormFilterVO>();

            foreach (FormFilterDesignVO designer in this.DesignFilters)
            {
                FormFilterVO clone = this.Clone();

                clone.DesignType = designer.DesignType;

                clone.DesignTypeHiddenType = designer.DesignTypeHiddenType;
                clone.DesignTypeHiddenSubType = designer.DesignTypeHiddenSubType;

                clone.DesignTypeField1Type = designer.DesignTypeField1Type;
                clone.DesignTypeField1SubType = designer.DesignTypeField1SubType;


                clone.DesignTypeField2Type = designer.DesignTypeField2Type;
                clone.DesignTypeField2SubType = designer.DesignTypeField2SubType;
                filters.Add(clone);
            }

            return filters;
        }
        /// <summary>
        /// Returns null for null input. Null Attributes, Members or DesignFilters become empty
        /// lists in the VO, and each element goes through its own type's To. PageId is read through
        /// the getter, so the VO receives the computed key even when no explicit one was set.
        /// </summary>
        public static Torvadex.Torvadex.VO.Forms.FormFilterVO To(FormFilterVO dto)
        {
            if (dto == null)
                return null;

            return new Torvadex.Torvadex.VO.Forms.FormFilterVO
            {
                DimensionId = dto.DimensionId,
                Pivot = dto.Pivot,
                FilterType = dto.FilterType,
                Attributes = dto.Attributes?.Select(a => FormFilterAttributeVO.To(a)).ToList() ?? new List<Torvadex.Torvadex.VO.Forms.FormFilterAttributeVO>(),
                Members = dto.Members?.Select(m => FormFilterMemberVO.To(m)).ToList() ?? new List<Torvadex.Torvadex.VO.Forms.FormFilterMemberVO>(),
                SaveInNonLeafMembers = dto.SaveInNonLeafMembers,
                Visible = dto.Visible,
                FilterOnlyDimensionLeaves = dto.FilterOnlyDimensionLeaves,
                DesignType = dto.DesignType,
                DesignTypeHiddenType = dto.DesignTypeHiddenType,
                DesignTypeHiddenSubType = dto.DesignTypeHiddenSubType,
                DesignTypeField1Type = dto.DesignTypeField1Type,
                DesignTypeField1SubType = dto.DesignTypeField1SubType,
                DesignTypeField2Type = dto.DesignTypeField2Type,
                DesignTypeField2SubType = dto.DesignTypeField2SubType,
                ViewType = dto.ViewType,
                ShowDataMembers = dto.ShowDataMembers,
                MemberSelectedId = dto.MemberSelectedId,
                HierarchyCode = dto.HierarchyCode,
                ShowAllHierarchysMembers = dto.ShowAllHierarchysMembers,
                KeepMembersOrder = dto.KeepMembersOrder,
                ParameterCode = dto.ParameterCode,
                IsMembersCalculatedSpecialCreated = dto.IsMembersCalculatedSpecialCreated,
                DesignFilters = dto.DesignFilters?.Select(df => FormFilterDesignVO.To(df)).ToList() ?? new List<Torvadex.Torvadex.VO.Forms.FormFilterDesignVO>(),
                PageId = dto.PageId
            };
        }

        // Converter VO para DTO
               public static FormFilterVO From(Torvadex.Torvadex.VO.Forms.FormFilterVO dto)
        {
            // Returns null for null input and maps each field back, turning null lists into empty
            // ones, and Visible from the VO replaces the constructor's true. PageId is assigned
            // through the setter, so whatever the VO reports is stored as the explicit value. When
            // that value is non-empty, it is returned as-is rather than recomputed from later
            // changes.
            if (dto == null)
                return null;

            return new FormFilterVO
            {
                DimensionId = dto.DimensionId,
                Pivot = dto.Pivot,
                FilterType = dto.FilterType,
                Attributes = dto.Attributes?.Select(a => FormFilterAttributeVO.From(a)).ToList() ?? new List<FormFilterAttributeVO>(),
                Members = dto.Members?.Select(m => FormFilterMemberVO.From(m)).ToList() ?? new List<FormFilterMemberVO>(),
                SaveInNonLeafMembers = dto.SaveInNonLeafMembers,
                Visible = dto.Visible,
                FilterOnlyDimensionLeaves = dto.FilterOnlyDimensionLeaves,
                DesignType = dto.DesignType,
                DesignTypeHiddenType = dto.DesignTypeHiddenType,
                DesignTypeHiddenSubType = dto.DesignTypeHiddenSubType,
                DesignTypeField1Type = dto.DesignTypeField1Type,
                DesignTypeField1SubType = dto.DesignTypeField1SubType,
                DesignTypeField2Type = dto.DesignTypeField2Type,
                DesignTypeField2SubType = dto.DesignTypeField2SubType,
                ViewType = dto.ViewType,
                ShowDataMembers = dto.ShowDataMembers,
                MemberSelectedId = dto.MemberSelectedId,
                HierarchyCode = dto.HierarchyCode,
                ShowAllHierarchysMembers = dto.ShowAllHierarchysMembers,
                KeepMembersOrder = dto.KeepMembersOrder,
                ParameterCode = dto.ParameterCode,
                IsMembersCalculatedSpecialCreated = dto.IsMembersCalculatedSpecialCreated,
                DesignFilters = dto.DesignFilters?.Select(df => FormFilterDesignVO.From(df)).ToList() ?? new List<FormFilterDesignVO>(),
                PageId = dto.PageId
            };
        }
    }
}
