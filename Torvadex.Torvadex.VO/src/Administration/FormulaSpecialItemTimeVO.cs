/*
 * Renders a Time call from a numeric type followed by every child item of this block, in item
 * order. Unlike the other special blocks here, it has no named operand fields; its arguments are
 * simply the block's items.
 */
namespace Torvadex.Torvadex.VO.Administration
{
    using System;
    using System.Text;

    [Serializable]
    public class FormulaSpecialItemTimeVO : FormulaSpecialBlockVO
    {
        public FormulaSpecialItemTimeType Type { get; set; }
        
        public FormulaSpecialItemTimeVO(FormulaSpecialBlockVO parent) : base(parent)
        {
        }
        
        public override FormulaSpecialItemVO Clone(FormulaSpecialBlockVO parent)
        {
            FormulaSpecialItemTimeVO clone = new FormulaSpecialItemTimeVO(parent);

            clone.Type = this.Type;
            
            // Each item is cloned under the new block, so the clone owns its own item objects.
            foreach (FormulaSpecialItemVO item in this)
            {
                clone.Add(item.Clone(clone));
            }

            return clone;
        }
        
        public override string GetFormulaText(CubeVO cube)
        {
            StringBuilder sb = new StringBuilder();

            // The opening parenthesis is closed only after the loop, so with no items the result
            // is just "Time(n)" for type n.
            sb.AppendFormat("Time({0}", (int)this.Type);

            foreach (FormulaSpecialItemVO item in this)
            {
                // IsBlock matches only the plain block type, so block subclasses such as PMT are
                // not wrapped in parentheses. Example: type 2 with a plain block "a" and a member
                // "m" gives "Time(2, (a), m)".
                if (item.IsBlock)
                {
                    sb.AppendFormat(", ({0})", item.GetFormulaText(cube));
                }
                else
                {
                    sb.AppendFormat(", {0}", item.GetFormulaText(cube));
                }
            }

            sb.Append(")");

            return sb.ToString();
        }

        public override string GetTextHighLevel(CubeVO cube)
        {
            StringBuilder sb = new StringBuilder();

            // Builds the same layout as GetFormulaText.
            sb.AppendFormat("Time({0}", (int)this.Type);

            foreach (FormulaSpecialItemVO item in this)
            {
                if (item.IsBlock)
                {
                    sb.AppendFormat(", ({0})", item.GetFormulaText(cube));
                }
                else
                {
                    sb.AppendFormat(", {0}", item.GetFormulaText(cube));
                }
            }

            sb.Append(")");

            return sb.ToString();
        }
    }
}
