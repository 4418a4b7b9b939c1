/*
 * Represents a CumAdjust call whose arguments are the block's children taken by position:
 * Increment, Multiplier, IncrementAfterMultiplier and Restart read slots 0 to 3. Both text methods
 * emit the same CumAdjust(a,b,c,d) string from each argument's formula text, with an absent
 * argument left as an empty slot between commas.
 */
#region

using System.Text;

#endregion

namespace Torvadex.Torvadex.VO.Administration
{
    public class FormulaSpecialItemCumAdjustVO : FormulaSpecialBlockVO
    {
        /// <summary>
        /// Each accessor returns null when the block holds fewer children than its slot needs, so a
        /// block with two children yields Increment and Multiplier and null for the other two.
        /// </summary>
        public FormulaSpecialItemVO Increment { get { return Count < 1 ? null : this[0]; } }
        public FormulaSpecialItemVO Multiplier { get { return Count < 2 ? null : this[1]; } }
        public FormulaSpecialItemVO IncrementAfterMultiplier { get { return Count < 3 ? null : this[2]; } }
        public FormulaSpecialItemVO Restart { get { return Count < 4 ? null : this[3]; } }

        public FormulaSpecialItemCumAdjustVO(FormulaSpecialBlockVO parent)
            : base(parent)
        {
        }

        public override FormulaSpecialItemVO Clone(FormulaSpecialBlockVO parent)
        {
            FormulaSpecialItemCumAdjustVO parentClone = new FormulaSpecialItemCumAdjustVO(parent);

            foreach (FormulaSpecialItemVO item in this)
            {
                // Null children are copied as null so later arguments keep their positions in the
                // copy.
                if (item == null)
                    parentClone.Add(null);
                else
                    parentClone.Add(item.Clone(parentClone));
            }

            return parentClone;
        }

        public override string GetFormulaText(CubeVO cube)
        {
            StringBuilder result = new StringBuilder();
            // With only Increment set to a constant 1 the result is CumAdjust( "1" ,,,).
            result.AppendFormat("CumAdjust({0},{1},{2},{3})", GetItemText(cube, Increment), GetItemText(cube, Multiplier), GetItemText(cube, IncrementAfterMultiplier), GetItemText(cube, Restart));
            return result.ToString();
        }

        /// <summary>
        /// Uses each argument's formula text rather than its high-level text, so this returns the
        /// same string as GetFormulaText.
        /// </summary>
        public override string GetTextHighLevel(CubeVO cube)
        {
            StringBuilder result = new StringBuilder();
            result.AppendFormat("CumAdjust({0},{1},{2},{3})", GetItemText(cube, Increment), GetItemText(cube, Multiplier), GetItemText(cube, IncrementAfterMultiplier), GetItemText(cube, Restart));
            return result.ToString();
        }

        /// <summary>
        /// Turns a missing argument into an empty string so its comma-separated slot stays in
        /// place.
        /// </summary>
        private string GetItemText(CubeVO cube, FormulaSpecialItemVO item)
        {
            if (item == null)
                return string.Empty;
            return item.GetFormulaText(cube);
        }
    }
}
