/*
 * Represents a Filter call over an inner block restricted by a list of dimension attribute values.
 * The Block and DimensionAttributeValues setters replace the previous children in the base block's
 * child list with the new ones. Both text methods emit Filter((block), v1, v2, ...), rendering
 * each part in the matching style.
 */
#region

using System;
using System.Collections.Generic;
using System.Text;

#endregion

namespace Torvadex.Torvadex.VO.Administration
{
    [Serializable]
    public class FormulaSpecialItemFilterVO : FormulaSpecialBlockVO
    {
        private FormulaSpecialBlockVO _block;
        public FormulaSpecialBlockVO Block
        {
            get { return _block; }
            set
            {
                if (_block != null) Remove(_block);
                _block = value;
                Add(value);
            }
        }

        private List<FormulaSpecialItemDimensionAttributeValueVO> _dimensionAttributeValues;
        public List<FormulaSpecialItemDimensionAttributeValueVO> DimensionAttributeValues
        {
            get { return _dimensionAttributeValues; }
            // The old list's items are removed before the new ones are added; a null new list
            // throws in the add loop, and items later added straight to the list are not
            // registered as children.
            set
            {
                if (_dimensionAttributeValues != null) foreach (FormulaSpecialItemDimensionAttributeValueVO item in _dimensionAttributeValues) Remove(item);
                _dimensionAttributeValues = value;
                foreach (FormulaSpecialItemDimensionAttributeValueVO item in value) Add(item);
            }
        }

        public FormulaSpecialItemFilterVO(FormulaSpecialBlockVO parent)
            : base(parent)
        {
        }

        /// <summary>
        /// The inner block is cloned with the caller's parent while the attribute values take the
        /// new filter as their parent.
        /// </summary>
        public override FormulaSpecialItemVO Clone(FormulaSpecialBlockVO parent)
        {
            FormulaSpecialItemFilterVO retorno = new FormulaSpecialItemFilterVO(parent);
            retorno.Block = (FormulaSpecialBlockVO)Block.Clone(parent);

            List<FormulaSpecialItemDimensionAttributeValueVO> newDimensionAttributeValues = new List<FormulaSpecialItemDimensionAttributeValueVO>();
            foreach (FormulaSpecialItemDimensionAttributeValueVO item in DimensionAttributeValues)
            {
                newDimensionAttributeValues.Add((FormulaSpecialItemDimensionAttributeValueVO)item.Clone(retorno));
            }
            retorno.DimensionAttributeValues = newDimensionAttributeValues;

            return retorno;
        }

        /// <summary>
        /// One value X gives Filter((block), [Dim].[Attr].[X]); an empty list gives just
        /// Filter((block)).
        /// </summary>
        public override string GetFormulaText(CubeVO cube)
        {
            StringBuilder result = new StringBuilder();
            result.AppendFormat("Filter(({0})", Block.GetFormulaText(cube));

            foreach (FormulaSpecialItemDimensionAttributeValueVO item in DimensionAttributeValues)
            {
                result.AppendFormat(", {0}", item.GetFormulaText(cube));
            }

            result.Append(")");
            return result.ToString();
        }

        public override string GetTextHighLevel(CubeVO cube)
        {
            StringBuilder result = new StringBuilder();
            result.AppendFormat("Filter(({0})", Block.GetTextHighLevel(cube));

            foreach (FormulaSpecialItemDimensionAttributeValueVO item in DimensionAttributeValues)
            {
                result.AppendFormat(", {0}", item.GetTextHighLevel(cube));
            }

            result.Append(")");
            return result.ToString();
        }
    }
}
