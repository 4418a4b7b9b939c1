/*
 * Serializable filter-attribute record for data forms: an attribute id, its value list and
 * selected value, a parameter name with its values, and flags for filter view and data. The fields
 * carry the DataContract members and the properties wrap them. Two properties add logic:
 * FilterViewValue turns an unset FilterView into true, and FilterViewLevels creates its list on
 * first read. Clone copies into the same class, CloneToTorvadexVO and To build the
 * Torvadex.Torvadex.VO.Forms counterpart, and From maps back from it. Most list fields are copied
 * into new lists, so the result can be edited without touching the source.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace MelveRo.Model.DTO.DataFormDTO
{
    [Serializable]
    [DataContract]
    public class FormFilterAttributeVO
    {
        /// <summary>
        /// Each [DataMember] sits on a backing field, so contract serialization reads and writes
        /// the fields directly and bypasses the property getters and setters.
        /// </summary>
        [DataMember]
        private String attributeId;

        [DataMember]
        private List<String> values;

        [DataMember]
        private String _valueSelected;

        [DataMember]
        private String _parameterName;

        [DataMember]
        private String _parameterValue;

        [DataMember]
        private String _parameterValueDefault;

        [DataMember]
        private List<String> _parameterValues;

        /// <summary>
        /// These three flag fields are public but also have properties; writing a field directly
        /// does the same as the setter, because the setters add nothing.
        /// </summary>
        [DataMember]
        public Boolean? _filterView;

        [DataMember]
        public Boolean _filterData;

        [DataMember]
        public List<String> _filterViewLevels;

        /// <summary>
        /// Starts Values and ParameterValues as empty lists; FilterViewLevels stays null until its
        /// getter fills it.
        /// </summary>
        public FormFilterAttributeVO()
        {
            Values = new List<String>();
            ParameterValues = new List<String>();
        }

        public String AttributeId
        {
            get
            {
                return this.attributeId;
            }
            set
            {
                this.attributeId = value;
            }
        }

        public List<String> Values
        {
            get
            {
                return values;
            }
            set
            {
                values = value;
            }
        }

        public String ValueSelected
        {
            get
            {
                return this._valueSelected;
            }
            set
            {
                this._valueSelected = value;
            }
        }

        public String ParameterName
        {
            get
            {
                return this._parameterName;
            }
            set
            {
                this._parameterName = value;
            }
        }

        public String ParameterValue
        {
            get
            {
                return this._parameterValue;
            }
            set
            {
                this._parameterValue = value;
            }
        }

        public String ParameterValueDefault
        {
            get
            {
                return this._parameterValueDefault;
            }
            set
            {
                this._parameterValueDefault = value;
            }
        }

        public List<String> ParameterValues
        {
            get
            {
                return this._parameterValues;
            }
            set
            {
                this._parameterValues = value;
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
        /// Read-only view of FilterView that treats "not set" as true: null gives true, false gives
        /// false, true gives true.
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
                return this._filterData;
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
                // Creating the list on first read keeps callers from getting null, including after
                // DataContract deserialization, which does not run the constructor.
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
        /// Copies every field into a new instance. Values and FilterViewLevels go into new lists,
        /// but ParameterValues is assigned by reference, so the clone and the original share that
        /// one list.
        /// </summary>
        public FormFilterAttributeVO Clone()
        {
            FormFilterAttributeVO vo = new FormFilterAttributeVO();
            vo.AttributeId = this.AttributeId;
            vo.ValueSelected = this.ValueSelected;
            vo.ParameterName = this.ParameterName;
            vo.ParameterValue = this.ParameterValue;
            vo.ParameterValueDefault = this.ParameterValueDefault;
            vo.ParameterValues = this.ParameterValues;
            vo.FilterView = this.FilterView;
            vo.FilterData = this.FilterData;
            // Reading FilterViewLevels here creates an empty list on the source if none existed,
            // so the clone gets its own list.
            vo.FilterViewLevels = this.FilterViewLevels != null ? new List<String>(this.FilterViewLevels) : null;
            vo.Values = this.Values != null ? new List<String>(this.Values) : null;

            return vo;
        }

        /// <summary>
        /// Builds the Torvadex counterpart from this instance with the same field-by-field copy as
        /// To; each of the three lists is copied into a new list, or left null if it is null.
        /// </summary>
        public Torvadex.Torvadex.VO.Forms.FormFilterAttributeVO CloneToTorvadexVO()
        {
            Torvadex.Torvadex.VO.Forms.FormFilterAttributeVO vo = new Torvadex.Torvadex.VO.Forms.FormFilterAttributeVO();
            vo.AttributeId = this.AttributeId;
            vo.ValueSelected = this.ValueSelected;
            vo.ParameterName = this.ParameterName;
            vo.ParameterValue = this.ParameterValue;
            vo.ParameterValueDefault = this.ParameterValueDefault;
            vo.ParameterValues = this.ParameterValues != null ? new List<String>(this.ParameterValues) : null;
            vo.FilterView = this.FilterView;
            vo.FilterData = this.FilterData;
            vo.FilterViewLevels = this.FilterViewLevels != null ? new List<String>(this.FilterViewLevels) : null;
            vo.Values = this.Values != null ? new List<String>(this.Values) : null;

            return vo;
        }

        /// <summary>
        /// Maps to the Torvadex type and returns null for a null input; a null Values or
        /// ParameterValues stays null on the result.
        /// </summary>
        public static Torvadex.Torvadex.VO.Forms.FormFilterAttributeVO To(FormFilterAttributeVO dto)
        {
            if (dto == null)
            {
                return null;
            }

            Torvadex.Torvadex.VO.Forms.FormFilterAttributeVO vo = new Torvadex.Torvadex.VO.Forms.FormFilterAttributeVO();
            vo.AttributeId = dto.AttributeId;
            vo.Values = dto.Values != null ? new List<String>(dto.Values) : null;
            vo.ValueSelected = dto.ValueSelected;
            vo.ParameterName = dto.ParameterName;
            vo.ParameterValue = dto.ParameterValue;
            vo.ParameterValueDefault = dto.ParameterValueDefault;
            vo.ParameterValues = dto.ParameterValues != null ? new List<String>(dto.ParameterValues) : null;
            vo.FilterView = dto.FilterView;
            vo.FilterData = dto.FilterData;
            vo.FilterViewLevels = dto.FilterViewLevels != null ? new List<String>(dto.FilterViewLevels) : null;

            return vo;
        }

        /// <summary>
        /// Maps back from the Torvadex type. Unlike To, a null list on the input becomes an empty
        /// list, so none of the three list properties is null on the returned object.
        /// </summary>
        public static FormFilterAttributeVO From(Torvadex.Torvadex.VO.Forms.FormFilterAttributeVO dto)
        {
            if (dto == null)
            {
                return null;
            }

            FormFilterAttributeVO vo = new FormFilterAttributeVO();
            vo.AttributeId = dto.AttributeId;
            vo.Values = dto.Values != null ? new List<String>(dto.Values) : new List<String>();
            vo.ValueSelected = dto.ValueSelected;
            vo.ParameterName = dto.ParameterName;
            vo.ParameterValue = dto.ParameterValue;
            vo.ParameterValueDefault = dto.ParameterValueDefault;
            vo.ParameterValues = dto.ParameterValues != null ? new List<String>(dto.ParameterValues) : new List<String>();
            vo.FilterView = dto.FilterView;
            vo.FilterData = dto.FilterData;
            vo.FilterViewLevels = dto.FilterViewLevels != null ? new List<String>(dto.FilterViewLevels) : new List<String>();

            return vo;
        }
    }
}
