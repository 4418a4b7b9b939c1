/*
 * Represents an Expand call over an inner block plus paired start and end dimension levels. Each
 * setter removes the previous children from the base block's child list before adding the new
 * ones, keeping the fields and the child list in step. The text methods write the block in
 * parentheses, then each start level followed by the end level at the same index. MustUseDimension
 * reports whether any start level belongs to a given dimension.
 */
#region

using System;
using System.Collections.Generic;
using System.Text;

#endregion

namespace Torvadex.Torvadex.VO.Administration
{
    [Serializable]
    public class FormulaSpecialItemExpandVO : FormulaSpecialBlockVO, IFormulaSpecialBlockJoin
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

        private List<FormulaSpecialItemDimensionLevelVO> _dimensionLevelsStart;
        public List<FormulaSpecialItemDimensionLevelVO> DimensionLevelsStart
        {
            get { return _dimensionLevelsStart; }
            // The assigned list is kept by reference, so levels later added to it directly are not
            // registered as children; assigning null throws in the add loop.
            set
            {
                if (_dimensionLevelsStart != null)
                {
                    foreach (FormulaSpecialItemDimensionLevelVO item in _dimensionLevelsStart) Remove(item);
                }
                _dimensionLevelsStart = value;
                foreach (FormulaSpecialItemDimensionLevelVO item in value) Add(item);
            }
        }

        private List<FormulaSpecialItemDimensionLevelVO> _dimensionLevelsEnd;
        public List<FormulaSpecialItemDimensionLevelVO> DimensionLevelsEnd
        {
            get { return _dimensionLevelsEnd; }
            set
            {
                if (_dimensionLevelsEnd != null)
                {
                    foreach (FormulaSpecialItemDimensionLevelVO item in _dimensionLevelsEnd) Remove(item);
                }
                _dimensionLevelsEnd = value;
                foreach (FormulaSpecialItemDimensionLevelVO item in value) Add(item);
            }
        }

        public FormulaSpecialItemExpandVO(FormulaSpecialBlockVO parent)
            : base(parent)
        {
        }

        /// <summary>
        /// The inner block is cloned with the caller's parent while the levels are cloned with the
        /// new Expand as their parent; Block and both level lists must be set.
        /// </summary>
        public override FormulaSpecialItemVO Clone(FormulaSpecialBlockVO parent)
        {
            FormulaSpecialItemExpandVO retorno = new FormulaSpecialItemExpandVO(parent);
            retorno.Block = (FormulaSpecialBlockVO)Block.Clone(parent);

            List<FormulaSpecialItemDimensionLevelVO> listFormulaSpecialItemDimensionLevelVOStart = new List<FormulaSpecialItemDimensionLevelVO>();
            foreach (FormulaSpecialItemDimensionLevelVO item in DimensionLevelsStart)
            {
                listFormulaSpecialItemDimensionLevelVOStart.Add((FormulaSpecialItemDimensionLevelVO)item.Clone(retorno));
            }
            retorno.DimensionLevelsStart = listFormulaSpecialItemDimensionLevelVOStart;

            List<FormulaSpecialItemDimensionLevelVO> listFormulaSpecialItemDimensionLevelVOEnd = new List<FormulaSpecialItemDimensionLevelVO>();
            foreach (FormulaSpecialItemDimensionLevelVO item in DimensionLevelsEnd)
            {
                listFormulaSpecialItemDimensionLevelVOEnd.Add((FormulaSpecialItemDimensionLevelVO)item.Clone(retorno));
            }
            retorno.DimensionLevelsEnd = listFormulaSpecialItemDimensionLevelVOEnd;

            return retorno;
        }

        public override string GetFormulaText(CubeVO cube)
        {
            StringBuilder result = new StringBuilder();
            result.AppendFormat("Expand(({0})", Block.GetFormulaText(cube));

            // Loops over the start list and reads the end list at the same index, so the end list
            // needs at least as many levels; one pair gives Expand((block), [Dim].[L1],
            // [Dim].[L2]).
            for (int i = 0; i < DimensionLevelsStart.Count; i++)
            {
                result.AppendFormat(", {0}", DimensionLevelsStart[i].GetFormulaText(cube));
                result.AppendFormat(", {0}", DimensionLevelsEnd[i].GetFormulaText(cube));
            }

            result.Append(")");
            return result.ToString();
        }

        public override string GetTextHighLevel(CubeVO cube)
        {
            StringBuilder result = new StringBuilder();
            result.AppendFormat("Expand(({0})", Block.GetTextHighLevel(cube));

            for (int i = 0; i < DimensionLevelsStart.Count; i++)
            {
                // Only the inner block switches to high-level text; levels keep their formula
                // text, which for a level matches its high-level text.
                result.AppendFormat(", {0}", DimensionLevelsStart[i].GetFormulaText(cube));
                result.AppendFormat(", {0}", DimensionLevelsEnd[i].GetFormulaText(cube));
            }

            result.Append(")");
            return result.ToString();
        }

        /// <summary>
        /// Compares dimensions by reference and looks only at the start levels.
        /// </summary>
        bool IFormulaSpecialBlockJoin.MustUseDimension(DimensionVO dimension)
        {
            foreach (FormulaSpecialItemDimensionLevelVO item in this.DimensionLevelsStart)
            {
                if (item.Dimension == dimension)
                    return true;
            }
            return false;
        }
    }
}
