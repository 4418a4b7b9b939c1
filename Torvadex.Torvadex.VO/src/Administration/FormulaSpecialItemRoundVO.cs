/*
 * Renders a rounding step over an inner block in two forms. The formula text is a numeric Round
 * call; the high-level text is a named Round, Floor or Ceiling call. Block is held in its field
 * and, through its setter, among this block's items.
 */
namespace Torvadex.Torvadex.VO.Administration
{
    using System;
    using System.Text;

    [Serializable]
    public class FormulaSpecialItemRoundVO : FormulaSpecialBlockVO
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

        public FormulaSpecialItemRoundType Type { get; set; }

        /// <summary>
        /// Null means no precision was given; the two renderings treat that case differently.
        /// </summary>
        public int? Precision { get; set; }

        public FormulaSpecialItemRoundVO(FormulaSpecialBlockVO parent) : base(parent)
        {
        }

        public override FormulaSpecialItemVO Clone(FormulaSpecialBlockVO parent)
        {
            // The initializer assigns Block through its setter, so the cloned block also joins the
            // clone's items.
            return new FormulaSpecialItemRoundVO(parent)
            {
                Block = (FormulaSpecialBlockVO)this.Block.Clone(parent),
                Type = this.Type,
                Precision = this.Precision
            };
        }

        public override string GetFormulaText(CubeVO cube)
        {
            StringBuilder sb = new StringBuilder();

            // Type goes out as its integer value and a missing precision as 0. For example, type 1
            // over block "x" gives "Round((x),1,0)".
            sb.AppendFormat("Round(({0}),{1},{2})", this.Block.GetFormulaText(cube), (int)this.Type, (this.Precision.HasValue ? this.Precision.Value : 0));

            return sb.ToString();
        }

        public override string GetTextHighLevel(CubeVO cube)
        {
            StringBuilder sb = new StringBuilder();

            // Any Type that is neither Round nor Floor is shown as Ceiling, and a null precision
            // is left out. Example: block "x" with Floor and precision 2 gives "Floor((x),2)".
            sb.AppendFormat("{1}(({0}){2})", this.Block.GetTextHighLevel(cube), (this.Type == FormulaSpecialItemRoundType.Round ? "Round" : this.Type == FormulaSpecialItemRoundType.Floor ? "Floor" : "Ceiling"), (this.Precision.HasValue ? "," + this.Precision.Value : string.Empty));

            return sb.ToString();
        }
}
}
