/*
 * Represents a DEPR call built from a capitalization block and a life block, each kept both in its
 * own field and as a child of this block. The setters take the old block out of the child list
 * before adding the new one, and the text methods render DEPR(capitalization,life) from the two
 * blocks. Type is copied by Clone but written into neither text.
 */
#region

using System;
using System.Text;

#endregion

namespace Torvadex.Torvadex.VO.Administration
{
    [Serializable]
    public class FormulaSpecialItemDepreciationVO : FormulaSpecialBlockVO
    {
        private FormulaSpecialBlockVO _capitalization;
        private FormulaSpecialBlockVO _life;

        public FormulaSpecialBlockVO Capitalization
        {
            get { return _capitalization; }
            // Removing the previous block first keeps a reassignment from leaving the old block
            // behind as an extra child.
            set
            {
                if (_capitalization != null) Remove(_capitalization);
                _capitalization = value;
                Add(value);
            }
        }

        public FormulaSpecialBlockVO Life
        {
            get { return _life; }
            set
            {
                if (_life != null) Remove(_life);
                _life = value;
                Add(value);
            }
        }

        public int Type { get; set; }

        public FormulaSpecialItemDepreciationVO(FormulaSpecialBlockVO parent)
            : base(parent)
        {
        }

        /// <summary>
        /// The two blocks are cloned with the caller's parent rather than with the new object, and
        /// both must be set, since Clone is called on each without a null check.
        /// </summary>
        public override FormulaSpecialItemVO Clone(FormulaSpecialBlockVO parent)
        {
            return new FormulaSpecialItemDepreciationVO(parent)
            {
                Capitalization = (FormulaSpecialBlockVO)Capitalization.Clone(parent),
                Life = (FormulaSpecialBlockVO)Life.Clone(parent),
                Type = Type

            };
        }

        /// <summary>
        /// Each block renders itself; with neither set this throws, so both must be assigned before
        /// text is requested.
        /// </summary>
        public override string GetFormulaText(CubeVO cube)
        {
            StringBuilder result = new StringBuilder();
            result.AppendFormat("DEPR({0},{1})", Capitalization.GetFormulaText(cube), Life.GetFormulaText(cube));
            return result.ToString();
        }

        public override string GetTextHighLevel(CubeVO cube)
        {
            StringBuilder result = new StringBuilder();
            result.AppendFormat("DEPR({0},{1})", Capitalization.GetTextHighLevel(cube), Life.GetTextHighLevel(cube));
            return result.ToString();
        }
    }
}
