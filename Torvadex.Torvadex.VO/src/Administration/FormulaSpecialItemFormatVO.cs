/*
 * Represents a Format call whose first argument is the integer value of its format type and whose
 * remaining arguments are the block's children in order. Nested blocks are wrapped in parentheses
 * in the output while other items are written bare.
 */
#region

using System;
using System.Text;

#endregion

namespace Torvadex.Torvadex.VO.Administration
{
    [Serializable]
    public class FormulaSpecialItemFormatVO : FormulaSpecialBlockVO
    {
        public FormulaSpecialItemFormatType Type { get; set; }

        public FormulaSpecialItemFormatVO(FormulaSpecialBlockVO parent)
            : base(parent)
        {
        }

        /// <summary>
        /// Type is copied before the children, and the copy's children take the copy as their
        /// parent.
        /// </summary>
        public override FormulaSpecialItemVO Clone(FormulaSpecialBlockVO parent)
        {
            FormulaSpecialItemFormatVO parentClone = new FormulaSpecialItemFormatVO(parent);
            parentClone.Type = Type;

            // Children are cloned with the copy as their parent, so the copy and the original
            // hold separate item objects.
            foreach (FormulaSpecialItemVO item in this)
            {
                parentClone.Add(item.Clone(parentClone));
            }

            return parentClone;
        }

        public override string GetFormulaText(CubeVO cube)
        {
            StringBuilder result = new StringBuilder();
            // The enum is written as its integer, so a type of value 2 with one nested block and
            // one constant x gives Format(2, (inner),  "x" ).
            result.AppendFormat("Format({0}", (int)Type);

            foreach (FormulaSpecialItemVO item in this)
            {
                if (item.IsBlock)
                    result.AppendFormat(", ({0})", item.GetFormulaText(cube));
                else
                    result.AppendFormat(", {0}", item.GetFormulaText(cube));
            }

            result.Append(")");
            return result.ToString();
        }

        public override string GetTextHighLevel(CubeVO cube)
        {
            StringBuilder result = new StringBuilder();
            result.AppendFormat("Format({0}", (int)Type);

            foreach (FormulaSpecialItemVO item in this)
            {
                // Nested blocks use their high-level text; plain items use their formula text.
                if (item.IsBlock)
                    result.AppendFormat(", ({0})", item.GetTextHighLevel(cube));
                else
                    result.AppendFormat(", {0}", item.GetFormulaText(cube));
            }

            result.Append(")");
            return result.ToString();
        }
    }
}
