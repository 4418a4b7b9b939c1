/*
 * Serializable description of how a form filter is laid out and shown. It holds a filter type and
 * three field slots (hidden, field 1 and field 2), each with a dimension-field type and a
 * sub-type. It also holds a view type and the same view and data flags as the attribute record.
 * Equals compares the layout and, if asked, the flags, so callers can test whether two filters
 * share a layout with or without matching flags. GetPageId hands the hidden slot to
 * FormFilterVO.GetPageId, and To and From map to and from the Torvadex.Torvadex.VO.Forms type of
 * the same name.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Torvadex.Torvadex.VO.Forms;
using Torvadex.Torvadex.VO;

namespace MelveRo.Model.DTO.DataFormDTO
{
    [Serializable]
    [DataContract]
    public class FormFilterDesignVO : IEquatable<FormFilterDesignVO>
    {
        [DataMember]
        private FormFilterType _designType;

        /// <summary>
        /// Slot defaults for a new instance: the hidden slot and field 1 start as Id, and field 2
        /// as Name; DesignType and ViewType start at their enum's zero value.
        /// </summary>
        [DataMember]
        private WebDataSelectorDimensionFieldType _designTypeHiddenType = WebDataSelectorDimensionFieldType.Id;

        [DataMember]
        private String _designTypeHiddenSubType;

        [DataMember]
        private WebDataSelectorDimensionFieldType _designTypeField1Type = WebDataSelectorDimensionFieldType.Id;

        [DataMember]
        private String _designTypeField1SubType;

        [DataMember]
        private WebDataSelectorDimensionFieldType _designTypeField2Type = WebDataSelectorDimensionFieldType.Name;

        [DataMember]
        private String _designTypeField2SubType;

        [DataMember]
        private FormFilterViewType _viewType;

        /// <summary>
        /// Flag fields that work like the ones on FormFilterAttributeVO, including the rule that an
        /// unset FilterView reads as true.
        /// </summary>
        [DataMember]
        public Boolean? _filterView;

        [DataMember]
        public Boolean _filterData;

        [DataMember]
        public List<String> _filterViewLevels;

        /// <summary>
        /// Does nothing beyond the field initializers; FilterViewLevels stays null until its getter
        /// runs.
        /// </summary>
        public FormFilterDesignVO()
        {
        }

        public FormFilterType DesignType
        {
            get
            {
                return this._designType;
            }
            set
            {
                this._designType = value;
            }
        }

        public WebDataSelectorDimensionFieldType DesignTypeHiddenType
        {
            get
            {
                return this._designTypeHiddenType;
            }
            set
            {
                this._designTypeHiddenType = value;
            }
        }

        public String DesignTypeHiddenSubType
        {
            get
            {
                return this._designTypeHiddenSubType;
            }
            set
            {
                this._designTypeHiddenSubType = value;
            }
        }

        public WebDataSelectorDimensionFieldType DesignTypeField1Type
        {
            get
            {
                return this._designTypeField1Type;
            }
            set
            {
                this._designTypeField1Type = value;
            }
        }

        public String DesignTypeField1SubType
        {
            get
            {
                return _designTypeField1SubType;
            }
            set
            {
                _designTypeField1SubType = value;
            }
        }

        public WebDataSelectorDimensionFieldType DesignTypeField2Type
        {
            get
            {
                return this._designTypeField2Type;
            }
            set
            {
                this._designTypeField2Type = value;
            }
        }

        public String DesignTypeField2SubType
        {
            get
            {
                return this._designTypeField2SubType;
            }
            set
            {
                this._designTypeField2SubType = value;
            }
        }

        public FormFilterViewType ViewType
        {
            get
            {
                return this._viewType;
            }
            set
            {
                _viewType = value;
            }
        }

        public Boolean? FilterView
        {
            get
            {
                return this._filterView;
            }
            set
            {
                this._filterView = value;
            }
        }

        /// <summary>
        /// Because null reads as true, Equals treats an unset flag and an explicit true as the
        /// same.
        /// </summary>
        public Boolean FilterViewValue
        {
            get
            {
                if (this.FilterView.HasValue)
                {
                    return this.FilterView.Value;
                }

                return true;
            }
        }

        public Boolean FilterData
        {
            get
            {
                return _filterData;
            }
            set
            {
                this._filterData = value;
            }
        }

        public List<String> FilterViewLevels
        {
            get
            {
                // Created on first read, so Equals can use Count and Clone can copy the list
                // without a null check.
                if (_filterViewLevels == null)
                {
                    _filterViewLevels = new List<String>();
                }

                return this._filterViewLevels;
            }
            set
            {
                this._filterViewLevels = value;
            }
        }

        /// <summary>
        /// Copies every field. FilterViewLevels goes into a new list, so editing the clone's levels
        /// leaves the original alone; the other members are enums, strings and booleans.
        /// </summary>
        public FormFilterDesignVO Clone()
        {
            FormFilterDesignVO vo = new FormFilterDesignVO();
            vo.DesignType = this.DesignType;
            vo.DesignTypeHiddenType = this.DesignTypeHiddenType;
            vo.DesignTypeHiddenSubType = this.DesignTypeHiddenSubType;
            vo.DesignTypeField1Type = this.DesignTypeField1Type;
            vo.DesignTypeField1SubType = this.DesignTypeField1SubType;
            vo.DesignTypeField2Type = this.DesignTypeField2Type;
            vo.DesignTypeField2SubType = this.DesignTypeField2SubType;
            vo.ViewType = this.ViewType;
            vo.FilterView = this.FilterView;
            vo.FilterData = this.FilterData;
            vo.FilterViewLevels = this.FilterViewLevels != null ? new List<String>(this.FilterViewLevels) : null;

            return vo;
        }
		
		/// <summary>
		/// IEquatable entry point; it always compares the flags too, by passing checkFilter as
		/// true.
		/// </summary>
		public Boolean Equals(FormFilterDesignVO filter)
        {
            return Equals(filter, true);
        }
        
        /// <summary>
        /// Compares DesignType and then each slot's type and sub-type; any difference returns
        /// false. With checkFilter false it stops after the layout, so two filters with the same
        /// layout but different flags count as equal. ViewType is never compared.
        /// </summary>
        public Boolean Equals(FormFilterDesignVO filter, Boolean checkFilter)
        {
            if (filter == null)
            {
                return false;
            }
            if (filter.DesignType != this.DesignType)
            {
                return false;
            }
            if (filter.DesignTypeField1Type != this.DesignTypeField1Type)
            {
                return false;
            }
            // Sub-types are strings compared by value, and null equals only null.
            if (filter.DesignTypeField1SubType != this.DesignTypeField1SubType)
            {
                return false;
            }
            if (filter.DesignTypeField2Type != this.DesignTypeField2Type)
            {
                return false;
            }
            if (filter.DesignTypeField2SubType != this.DesignTypeField2SubType)
            {
                return false;
            }
            if (filter.DesignTypeHiddenType != this.DesignTypeHiddenType)
            {
                return false;
            }
            if (filter.DesignTypeHiddenSubType != this.DesignTypeHiddenSubType)
            {
                return false;
            }

            if (!checkFilter)
            {
                return true;
            }
            // Compares effective values: FilterView null on one side and true on the other passes,
            // while null against false fails.
            if (filter.FilterViewValue != this.FilterViewValue)
            {
                return false;
            }
            if (filter.FilterData != this.FilterData)
            {
                return false;
            }
            // Level lists must match in length and order, so A, B against B, A is unequal. Reading
            // the property creates an empty list on either object that had none, so two unset
            // lists compare equal.
            if (filter.FilterViewLevels.Count != this.FilterViewLevels.Count)
            {
                return false;
            }
            for (int i = 0; i < filter.FilterViewLevels.Count; i++)
			{
                if (filter.FilterViewLevels[i] != this.FilterViewLevels[i])
                {
                    return false;
                }
			}

            return true;
        }
		
		/// <summary>
		/// Passes the dimension id with the hidden slot's type and sub-type to
		/// FormFilterVO.GetPageId and returns its result unchanged; the other slots play no part.
		/// </summary>
		public String GetPageId(String dimensionId)
		{
			return FormFilterVO.GetPageId(dimensionId, this.DesignTypeHiddenType, this.DesignTypeHiddenSubType);
		}

        /// <summary>
        /// Maps to the Torvadex type field by field and returns null for a null input.
        /// FilterViewLevels is read through its getter, so the result always gets a new list, empty
        /// if none was set.
        /// </summary>
        public static Torvadex.Torvadex.VO.Forms.FormFilterDesignVO To(FormFilterDesignVO dto)
        {
            if (dto == null)
            {
                return null;
            }

            Torvadex.Torvadex.VO.Forms.FormFilterDesignVO vo = new Torvadex.Torvadex.VO.Forms.FormFilterDesignVO();
            vo.DesignType = dto.DesignType;
            vo.DesignTypeHiddenType = dto.DesignTypeHiddenType;
            vo.DesignTypeHiddenSubType = dto.DesignTypeHiddenSubType;
            vo.DesignTypeField1Type = dto.DesignTypeField1Type;
            vo.DesignTypeField1SubType = dto.DesignTypeField1SubType;
            vo.DesignTypeField2Type = dto.DesignTypeField2Type;
            vo.DesignTypeField2SubType = dto.DesignTypeField2SubType;
            vo.ViewType = dto.ViewType;
            vo.FilterView = dto.FilterView;
            vo.FilterData = dto.FilterData;
            vo.FilterViewLevels = dto.FilterViewLevels != null ? new List<String>(dto.FilterViewLevels) : null;

            return vo;
        }

        /// <summary>
        /// Maps back from the Torvadex type. A null FilterViewLevels there stays null here until
        /// the getter first runs and puts an empty list in its place.
        /// </summary>
        public static FormFilterDesignVO From(Torvadex.Torvadex.VO.Forms.FormFilterDesignVO dto)
        {
            if (dto == null)
            {
                return null;
            }

            FormFilterDesignVO vo = new FormFilterDesignVO();
            vo.DesignType = dto.DesignType;
            vo.DesignTypeHiddenType = dto.DesignTypeHiddenType;
            vo.DesignTypeHiddenSubType = dto.DesignTypeHiddenSubType;
            vo.DesignTypeField1Type = dto.DesignTypeField1Type;
            vo.DesignTypeField1SubType = dto.DesignTypeField1SubType;
            vo.DesignTypeField2Type = dto.DesignTypeField2Type;
            vo.DesignTypeField2SubType = dto.DesignTypeField2SubType;
            vo.ViewType = dto.ViewType;
            vo.FilterView = dto.FilterView;
            vo.FilterData = dto.FilterData;
            vo.FilterViewLevels = dto.FilterViewLevels != null ? new List<String>(dto.FilterViewLevels) : null;

            return vo;
        }
    }
}
