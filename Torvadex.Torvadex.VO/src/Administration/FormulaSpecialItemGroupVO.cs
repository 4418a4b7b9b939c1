/*
 * Represents a Group node that holds one inner block and a list of dimension levels, both kept as
 * fields and as children of the block. The two setters keep the children in step with the fields
 * by removing the old values before adding the new ones. The text methods build "Group((block),
 * level1, ...)", with the block in its own parentheses. Clone builds a fresh group and assigns
 * through these setters.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml.Schema;

namespace Torvadex.Torvadex.VO.Administration
{
    [Serializable]
    public class FormulaSpecialItemGroupVO : FormulaSpecialBlockVO
    {
        #region [  Private Properties  ]
        /// <summary>
        /// Mirrors a child of this block; it is set only through Block so that the child list stays
        /// in step.
        /// </summary>
        private FormulaSpecialBlockVO _block;
        private List<FormulaSpecialItemDimensionLevelVO> _dimensionLevels;
        #endregion

        #region [  Public Properties  ]
        public FormulaSpecialBlockVO Block
        {
            get
            {
                return _block;
            }
            set
            {
                // Removing the previous block first keeps only one inner block among the children.
                if (_block != null)
                {
                    Remove(_block);
                }

                _block = value;
                // The new block is appended after any children already present, so child order
                // depends on the order in which the setters are called.
                Add(value);
            }
        }

        public List<FormulaSpecialItemDimensionLevelVO> DimensionLevels
        {
            get
            {
                return _dimensionLevels;
            }
            set
            {
                // Each previous level is removed before the new list is attached, so replacing the
                // list does not leave stale level children.
                if (_dimensionLevels != null)
                {
                    foreach (FormulaSpecialItemDimensionLevelVO item in _dimensionLevels)
                    {
                        Remove(item);
                    }
                }

                _dimensionLevels = value;

                // Iterates the new value, so assigning null throws NullReferenceException.
                foreach (FormulaSpecialItemDimensionLevelVO item in value)
                {
                    Add(item);
                }
            }
        }
        #endregion

        #region [  Construtor  ]
        public FormulaSpecialItemGroupVO(FormulaSpecialBlockVO parent) : base(parent)
        {
        }
        #endregion

        #region [  Public Methods  ]
        public override FormulaSpecialItemVO Clone(FormulaSpecialBlockVO parent)
        {
            FormulaSpecialItemGroupVO clone = new FormulaSpecialItemGroupVO(parent);
            // The inner block is cloned with the outer parent. The Block setter then adds it to
            // the clone's children.
            clone.Block = (FormulaSpecialBlockVO)Block.Clone(parent);

            List<FormulaSpecialItemDimensionLevelVO> dimensionLevels = new List<FormulaSpecialItemDimensionLevelVO>();

            foreach (FormulaSpecialItemDimensionLevelVO dimensionLevel in DimensionLevels)
            {
                // Each level is cloned with the new group as its parent before the whole list is
                // assigned at once.
                dimensionLevels.Add((FormulaSpecialItemDimensionLevelVO)dimensionLevel.Clone(clone));
            }

            clone.DimensionLevels = dimensionLevels;

            return clone;
        }

        public override string GetFormulaText(CubeVO cube)
        {
            StringBuilder builder = new StringBuilder();
            // The block is wrapped in its own parentheses inside the call, as in "Group((a+b),
            // level)".
            builder.AppendFormat("Group(({0})", Block.GetFormulaText(cube));

            foreach (FormulaSpecialItemDimensionLevelVO dimensionLevel in DimensionLevels)
            {
                builder.AppendFormat(", {0}", dimensionLevel.GetFormulaText(cube));
            }

            builder.Append(")");

            return builder.ToString();
        }

        public override string GetTextHighLevel(CubeVO cube)
        {
            StringBuilder builder = new StringBuilder();
            builder.AppendFormat("Group(({0})", Block.GetTextHighLevel(cube));

            foreach (FormulaSpecialItemDimensionLevelVO dimensionLevel in DimensionLevels)
            {
                builder.AppendFormat(", {0}", dimensionLevel.GetTextHighLevel(cube));
            }

            builder.Append(")");

            return builder.ToString();
        }
        #endregion
    }
}
