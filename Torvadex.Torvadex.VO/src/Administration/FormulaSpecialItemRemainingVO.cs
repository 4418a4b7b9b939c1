/*
 * Renders a Remaining call from an inner block, an interval, a grace period and an optional
 * dimension member. Block and Dimension are held in fields and, through their setters, also among
 * this block's items. Clone and both text methods dereference Block, so it must be set before
 * either is used.
 */
namespace Torvadex.Torvadex.VO.Administration
{
    using System;
    using System.Text;

    [Serializable]
    public class FormulaSpecialItemRemainingVO : FormulaSpecialBlockVO
    {
        private FormulaSpecialBlockVO _block;
        public FormulaSpecialBlockVO Block
        {
            get { return _block; }
            set
            {
                if (_block != null)
                {
                    this.Remove(_block);
                }

                _block = value;

                this.Add(value);
            }
        }

        /// <summary>
        /// Defaults to 1 from the constructor.
        /// </summary>
        public int Interval { get; set; }

        /// <summary>
        /// Defaults to 0 from the constructor.
        /// </summary>
        public int GracePeriod { get; set; }

        private FormulaSpecialItemMemberVO _dimension;
        public FormulaSpecialItemMemberVO Dimension
        {
            get { return _dimension; }
            set
            {
                // Replacing the dimension drops the old one from the items before the new one is
                // added.
                if (_dimension != null)
                {
                    this.Remove(_dimension);
                }

                _dimension = value;

                this.Add(value);
            }
        }

        public FormulaSpecialItemRemainingVO(FormulaSpecialBlockVO parent) : base(parent)
        {
            this.Interval = 1;

            this.GracePeriod = 0;
        }

        public override FormulaSpecialItemVO Clone(FormulaSpecialBlockVO parent)
        {
            // The constructor's defaults for Interval and GracePeriod are overwritten just below
            // with this item's values.
            FormulaSpecialItemRemainingVO clone = new FormulaSpecialItemRemainingVO(parent);

            clone.Block = (FormulaSpecialBlockVO)this.Block.Clone(parent);

            clone.Interval = this.Interval;

            clone.GracePeriod = this.GracePeriod;

            // Dimension is optional; when it is null the clone keeps it null and no item is added
            // for it.
            if (this.Dimension != null)
            {
                clone.Dimension = (FormulaSpecialItemMemberVO)this.Dimension.Clone(parent);
            }

            return clone;
        }

        public override string GetFormulaText(CubeVO cube)
        {
            StringBuilder sb = new StringBuilder();

            // Example: block text "x", Interval 1, GracePeriod 0 and no dimension give
            // "Remaining((x),1,0)". A dimension "d" appends ",d" as a fourth argument.
            sb.AppendFormat("Remaining(({0}),{1},{2}{3})", this.Block.GetFormulaText(cube), this.Interval, this.GracePeriod, this.Dimension == null ? string.Empty : string.Format(",{0}", this.Dimension.GetFormulaText(cube)));

            return sb.ToString();
        }

        public override string GetTextHighLevel(CubeVO cube)
        {
            StringBuilder sb = new StringBuilder();

            // Same layout as GetFormulaText, with GetTextHighLevel for the block and the
            // dimension.
            sb.AppendFormat("Remaining(({0}),{1},{2}{3})", this.Block.GetTextHighLevel(cube), this.Interval, this.GracePeriod, this.Dimension == null ? string.Empty : string.Format(",{0}", this.Dimension.GetTextHighLevel(cube)));

            return sb.ToString();
        }
    }
}
