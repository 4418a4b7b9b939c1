/*
 * Describes a filter on one attribute. It holds the attribute id, its list of values and the
 * selected one, and a named parameter with its value, default and value list. It also holds
 * switches for view filtering and data filtering, and the view levels the filter applies to. The
 * backing fields are data members, several of them public. The properties add defaults:
 * FilterViewValue reads an unset FilterView as true, and FilterViewLevels creates an empty list on
 * first read. Clone builds a new instance from these properties.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Torvadex.Torvadex.VO.Forms
{
    [Serializable]
    [DataContract]
    public class FormFilterAttributeVO
    {
        [DataMember]
        private string attributeId; // ATRIBUTO ID COM ORIGEM NO CATALOG
        public string AttributeId
        {
            set { attributeId = value; }
            get { return attributeId; }
        }

        [DataMember]
        private List<string> values; //COLEÇÃO DE VALORES
        public List<string> Values 
        {
            set { values = value;}
            get { return values; }
        }

        [DataMember]
        private string _valueSelected; // VALOR SELECIONADO
        public string ValueSelected
        {
            set { _valueSelected = value; }
            get { return _valueSelected; }
        }

        [DataMember]
        private string _parameterName;// NOME DO PARAMETRO
        public string ParameterName
        {
            set { _parameterName = value; }
            get { return _parameterName; }
        }

        [DataMember]
        private string _parameterValue; // VALOR DO PARAMETRO
        public string ParameterValue 
        {
            set { _parameterValue = value; }
            get { return _parameterValue; } 
        }

        [DataMember]
        private string _parameterValueDefault;
        public string ParameterValueDefault
        {
            set { _parameterValueDefault = value; }
            get { return _parameterValueDefault; }
        }

        [DataMember]
        private List<string> _parameterValues; // COLEÇÃO DE VALORES PARA O PARAMETRO
        public List<string> ParameterValues
        {
            set { _parameterValues = value; }
            get { return _parameterValues; }
        }


        [DataMember]
        public bool? _filterView;
        public bool? FilterView
        {
            set { _filterView = value; }
            get { return _filterView; }
        }

        /// <summary>
        /// An unset (null) FilterView counts as true, so only an explicit false turns view
        /// filtering off.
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
        /// The getter never returns null. The first read stores an empty list in the field, which
        /// changes the serialized state from null to an empty list.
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

        // CONSTRUTOR
        public FormFilterAttributeVO()
        {
            // Values and ParameterValues start as empty lists. FilterView and the view levels
            // start unset, and the levels list is created on demand.
            Values = new List<string>();
            ParameterValues = new List<string>();
        }

        /// <summary>
        /// Values is copied item by item, so it must be non-null. ParameterValues is assigned by
        /// reference and stays shared with the source.
        /// </summary>
        public FormFilterAttributeVO Clone()
        {
            FormFilterAttributeVO attr = new FormFilterAttributeVO();

            attr.AttributeId = this.AttributeId;
            foreach (string value in this.Values)
            {
                attr.Values.Add(value);
            }
            
            attr.ValueSelected = this.ValueSelected;
            attr.ParameterName = this.ParameterName;
            attr.ParameterValue = this.ParameterValue;
            attr.ParameterValueDefault = this.ParameterValueDefault;
            attr.ParameterValues = this.ParameterValues;
            attr.FilterView = this.FilterView;
            attr.FilterData = this.FilterData;

            // Reading FilterViewLevels creates the source's list if it is absent, so this check
            // always passes. The clone therefore always gets its own list, either empty or copied.
            if (this.FilterViewLevels != null)
            {
                attr.FilterViewLevels = new List<string>();
                foreach (string x in FilterViewLevels)
                {
                    attr.FilterViewLevels.Add(x);
                }
            }
            
            return attr;
        }
    }
}
