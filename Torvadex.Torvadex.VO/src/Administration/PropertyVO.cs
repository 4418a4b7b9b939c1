using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Torvadex.Torvadex.Resources;

namespace Torvadex.Torvadex.VO.Administration
{
    /// <summary>
    /// The value of one attribute for a member. An attribute with a value per hierarchy
    /// (AttributeVO.IsMultiHierarchyValue) keeps one value per hierarchy position.
    /// </summary>
    [Serializable]
    [DataContract]
    public class PropertyVO
    {
        [DataMember]
        private AttributeVO attribute;
        [DataMember]
        private List<String> values;

        public PropertyVO(AttributeVO attribute, params String[] values)
        {
            this.attribute = attribute;
            this.values = new List<String>(values);
        }

        public AttributeVO Attribute
        {
            get { return attribute; }
            set { attribute = value; }
        }

        /// <summary>
        /// The value in the default hierarchy.
        /// </summary>
        public String getValue()
        {
            return this.GetValue(0);
        }

        /// <summary>
        /// The value in the hierarchy at that position; attributes with a single value give it
        /// for every hierarchy.
        /// </summary>
        public String GetValue(int hierarchyIndex)
        {
            if (this.attribute == null || !this.attribute.IsMultiHierarchyValue())
                hierarchyIndex = 0;

            return hierarchyIndex >= 0 && hierarchyIndex < this.values.Count ? this.values[hierarchyIndex] : null;
        }

        /// <summary>
        /// True when the value is the data type "percentage" in that culture.
        /// </summary>
        public bool isValuePercentage(String culture)
        {
            return this.getValue() == Message.getApplicationData(culture, "dataTypePercentage");
        }
    }
}
