/*
 * Describes one column argument of a LoadData call. Its parts are stored by position among the
 * block's children rather than in fields: slot 0 is a dimension member, slot 1 a constant column
 * and slot 2 a member. The block renders either ", dimension, column" or ", member", and the
 * parent LoadData block appends that text after its own arguments.
 */
using System;

namespace Torvadex.Torvadex.VO.Administration
{
	[Serializable]
	public class FormulaSpecialItemLoadDataColumnVO : FormulaSpecialBlockVO
	{
		public FormulaSpecialItemMemberVO Dimension
		{
			// Reads slot 0, and a child of another type also yields null through the "as" cast.
			// The two getters below read slots 1 and 2 with the same count guard.
			get { return Count == 0 ? null : (this[0] as FormulaSpecialItemMemberVO); }
		}

		public FormulaSpecialItemConstantVO Column
		{
			get { return Count < 2 ? null : (this[1] as FormulaSpecialItemConstantVO); }
		}

		public FormulaSpecialItemMemberVO Member
		{
			get { return Count < 3 ? null : (this[2] as FormulaSpecialItemMemberVO); }
		}

		public FormulaSpecialItemLoadDataColumnVO(FormulaSpecialBlockVO parent) : base(parent) { }

		public override FormulaSpecialItemVO Clone(FormulaSpecialBlockVO parent)
		{
			FormulaSpecialItemLoadDataColumnVO block = new FormulaSpecialItemLoadDataColumnVO(parent);
			// Slot 0 is copied from the raw child, so it keeps its type even when it is not a
			// member. Column is required. The clones are parented to the new block, not to the
			// caller's parent.
			block.Add(this[0].Clone(block));
			block.Add(Column.Clone(block));
			if (Member != null)
				block.Add(Member.Clone(block));
			return block;
		}

		public override string GetFormulaText(CubeVO cube)
		{
			// A present Dimension selects the two-part form. Otherwise Member must be set, or
			// rendering throws.
			if (Dimension != null)
			{
				return string.Format(", {0}, {1}", Dimension.GetFormulaText(cube), Column.GetFormulaText(cube));
			}
			return string.Format(", {0}", Member.GetFormulaText(cube));
		}

		public override string GetTextHighLevel(CubeVO cube)
		{
			if (Dimension != null)
			{
				return string.Format(", {0}, {1}", Dimension.GetTextHighLevel(cube), Column.GetTextHighLevel(cube));
			}
			return string.Format(", {0}", Member.GetTextHighLevel(cube));
		}
	}
}
