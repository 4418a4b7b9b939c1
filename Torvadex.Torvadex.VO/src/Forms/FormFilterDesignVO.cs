/*
 * Describes how a dimension filter is shown: a design type and three field slots (hidden, first
 * and second), each with a field type and a free-text subtype. It also has a view type and the
 * same view and data filtering switches used on attributes. Defaults give the hidden slot and the
 * first field Id and the second field Name. Equals compares the design and can include the
 * filtering switches. Clone copies every setting, and GetPageId derives a page id from the hidden
 * slot through FormFilterVO.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Torvadex.Torvadex.VO.Forms
{
    [Serializable]
    [DataContract]
    public class FormFilterDesignVO : IEquatable<FormFilterDesignVO>
    {
        [DataMember]
        private FormFilterType _designType;
        public FormFilterType DesignType
        {
            set { _designType = value; }
            get { return _designType; }
        }

        /// <summary>
        /// Initializers give the hidden slot and the first field Id, and the second field Name, on
        /// normal construction. DataContractSerializer runs no initializers, so a member missing
        /// from the data arrives as the enum's zero value instead.
        /// </summary>
        [DataMember]
        private WebDataSelectorDimensionFieldType _designTypeHiddenType = WebDataSelectorDimensionFieldType.Id;
        public WebDataSelectorDimensionFieldType DesignTypeHiddenType
        {
            set { _designTypeHiddenType = value; }
            get { return _designTypeHiddenType; }
        }

        [DataMember]
        private string _designTypeHiddenSubType;
        public string DesignTypeHiddenSubType
        {
            set { _designTypeHiddenSubType = value; }
            get { return _designTypeHiddenSubType; }
        }

        [DataMember]
        private WebDataSelectorDimensionFieldType _designTypeField1Type = WebDataSelectorDimensionFieldType.Id;
        public WebDataSelectorDimensionFieldType DesignTypeField1Type
        {
            set { _designTypeField1Type = value; }
            get { return _designTypeField1Type; }
        }

        [DataMember]
        private string _designTypeField1SubType;
        public string DesignTypeField1SubType
        {
            set { _designTypeField1SubType = value; }
            get { return _designTypeField1SubType; }
        }

        [DataMember]
        private WebDataSelectorDimensionFieldType _designTypeField2Type = WebDataSelectorDimensionFieldType.Name;
        public WebDataSelectorDimensionFieldType DesignTypeField2Type
        {
            set { _designTypeField2Type = value; }
            get { return _designTypeField2Type; }
        }

        [DataMember]
        private string _designTypeField2SubType;
        public string DesignTypeField2SubType
        {
            set { _designTypeField2SubType = value; }
            get { return _designTypeField2SubType; }
        }

        [DataMember]
        private FormFilterViewType _viewType;
        public FormFilterViewType ViewType
        {
            set { _viewType = value; }
            get { return _viewType; }
        }


        [DataMember]
        public bool? _filterView;
        public bool? FilterView
        {
            set { _filterView = value; }
            get { return _filterView; }
        }

        /// <summary>
        /// Treats an unset FilterView as true. Equals relies on this, so null and true compare
        /// equal.
        /// </summary>
        public bool FilterViewValue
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

        [DataMember]
        public bool _filterData;
        public bool FilterData
        {
            set { _filterData = value; }
            get { return _filterData; }
        }

        [DataMember]
        public List<string> _filterViewLevels;
        /// <summary>
        /// Creates an empty list on first read, so the getter never returns null and Equals can
        /// read Count without a check.
        /// </summary>
        public List<string> FilterViewLevels
        {
            set { _filterViewLevels = value; }
            get 
            {
                if (_filterViewLevels == null)
                {
                    _filterViewLevels = new List<string>();
                }

                return _filterViewLevels; 
            }
        }

        /// <summary>
        /// ViewType is copied here but Equals does not compare it. FilterViewLevels gets a fresh
        /// list with the same strings, so changing one object's levels leaves the other's alone.
        /// </summary>
        public FormFilterDesignVO Clone()
        {
            FormFilterDesignVO formFilterDesignVO = new FormFilterDesignVO();
            formFilterDesignVO.DesignType = this.DesignType;
            formFilterDesignVO.DesignTypeHiddenType = this.DesignTypeHiddenType;
            formFilterDesignVO.DesignTypeHiddenSubType = this.DesignTypeHiddenSubType;
            formFilterDesignVO.DesignTypeField1Type = this.DesignTypeField1Type;
            formFilterDesignVO.DesignTypeField1SubType = this.DesignTypeField1SubType;
            formFilterDesignVO.DesignTypeField2Type = this.DesignTypeField2Type;
            formFilterDesignVO.DesignTypeField2SubType = this.DesignTypeField2SubType;
            formFilterDesignVO.ViewType = this.ViewType;

            formFilterDesignVO.FilterView = this.FilterView;
            formFilterDesignVO.FilterData = this.FilterData;

            if (this.FilterViewLevels != null)
            {
                formFilterDesignVO.FilterViewLevels = new List<string>();
                foreach (string x in this.FilterViewLevels)
                {
                    formFilterDesignVO.FilterViewLevels.Add(x);
                }
            }

            return formFilterDesignVO;
        }

       
        /// <summary>
        /// The IEquatable implementation, which includes the filtering switches in the comparison.
        /// </summary>
        public bool Equals(FormFilterDesignVO filter)
        {
            return this.Equals(filter, true);
        }
        
        /// <summary>
        /// Returns false for a null argument, then compares the design type and the type and
        /// subtype of all three field slots, using ordinal equality for subtypes. With checkFilter
        /// false it stops there. Otherwise FilterViewValue, FilterData and the FilterViewLevels
        /// lists must also match, item by item in order. For example, FilterView null against true
        /// is equal. FilterView false against null is equal only when checkFilter is false.
        /// </summary>
        public bool Equals(FormFilterDesignVO filter, bool checkFilter)
        {

            if (filter == null) { return false; }
            if (filter.DesignType != DesignType) { return false; }

            if (filter.DesignTypeField1Type != DesignTypeField1Type) { return false; }
            if (filter.DesignTypeField1SubType != DesignTypeField1SubType) { return false; }
            if (filter.DesignTypeField2Type != DesignTypeField2Type) { return false; }
            if (filter.DesignTypeField2SubType != DesignTypeField2SubType) { return false; }

            if (filter.DesignTypeHiddenType != DesignTypeHiddenType) { return false; }
            if (filter.DesignTypeHiddenSubType != DesignTypeHiddenSubType) { return false; }

            if (!checkFilter) { return true; }

            if (filter.FilterViewValue != this.FilterViewValue) { return false; }
            if (filter.FilterData != this.FilterData) { return false; }

            if (filter != null)
            {
                if (filter.FilterViewLevels.Count != FilterViewLevels.Count) { return false; }

                for (int i = 0; i < filter.FilterViewLevels.Count; i++)
                {
                    if (filter.FilterViewLevels[i] != FilterViewLevels[i]) { return false; }
                }
            }

            return true;
        }

        /// <summary>
        /// The page id depends only on the dimension id and the hidden slot's type and subtype; no
        /// other part of the design affects it.
        /// </summary>
        public string GetPageId(string dimensionId)
        {
            return FormFilterVO.GetPageId(dimensionId, this.DesignTypeHiddenType, this.DesignTypeHiddenSubType);
        }
    }
}
