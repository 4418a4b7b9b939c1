/*
 * Holds a dimension, an attribute and an optional value as one argument of a special formula, all
 * fixed at construction. Both text methods give the same bracketed path, with the value segment
 * appended only when the value is non-empty.
 */
#region

using System;

#endregion

namespace Torvadex.Torvadex.VO.Administration
{
    [Serializable]
    public class FormulaSpecialItemDimensionAttributeValueVO : FormulaSpecialItemVO
    {
        private DimensionVO _dimension;
        public DimensionVO Dimension { get { return _dimension; } }

        private AttributeVO _attribute;
        public AttributeVO Attribute { get { return _attribute; } }

        private string _value;
        public string Value { get { return _value; } }

        public FormulaSpecialItemDimensionAttributeValueVO(FormulaSpecialBlockVO parent, DimensionVO dimension, AttributeVO attribute, string value)
            : base(parent)
        {
            _dimension = dimension;
            _attribute = attribute;
            _value = value;
        }

        /// <summary>
        /// The copy shares the same dimension and attribute objects and differs only in its parent.
        /// </summary>
        public override FormulaSpecialItemVO Clone(FormulaSpecialBlockVO parent)
        {
            return new FormulaSpecialItemDimensionAttributeValueVO(parent, _dimension, _attribute, _value);
        }

        /// <summary>
        /// A null or empty value yields [Dim].[Attr]; a value X yields [Dim].[Attr].[X], with the
        /// value inserted unchanged.
        /// </summary>
        public override string GetFormulaText(CubeVO cube)
        {
            if (string.IsNullOrEmpty(Value))
                return string.Format("[{0}].[{1}]", Dimension.getName(), Attribute.getName());

            return string.Format("[{0}].[{1}].[{2}]", Dimension.getName(), Attribute.getName(), Value);
        }

        public override string GetTextHighLevel(CubeVO cube)
        {
            if (string.IsNullOrEmpty(Value))
                return string.Format("[{0}].[{1}]", Dimension.getName(), Attribute.getName());

            return string.Format("[{0}].[{1}].[{2}]", Dimension.getName(), Attribute.getName(), Value);
        }
    }
}
