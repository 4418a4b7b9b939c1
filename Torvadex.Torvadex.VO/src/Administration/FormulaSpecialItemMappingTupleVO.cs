/*
 * Describes one tuple of a Mapping call: a dimension member in slot 0 and source and destination
 * column constants in slots 1 and 2, stored as positional children. It renders ", dimension,
 * source, destination" so that the parent Mapping block can append it straight after its table
 * argument.
 */
using System;

namespace Torvadex.Torvadex.VO.Administration
{
	[Serializable]
	public class FormulaSpecialItemMappingTupleVO : FormulaSpecialBlockVO
	{
		public FormulaSpecialItemMemberVO Dimension
		{
			// A null result means the slot is missing or holds another type. The source and
			// destination getters guard their slots the same way.
			get { return Count == 0 ? null : (this[0] as FormulaSpecialItemMemberVO); }
		}

		public FormulaSpecialItemConstantVO ColumnSource
		{
			get { return Count < 2 ? null : (this[1] as FormulaSpecialItemConstantVO); }
		}

		public FormulaSpecialItemConstantVO ColumnDestination
		{
			get { return Count < 3 ? null : (this[2] as FormulaSpecialItemConstantVO); }
		}

		public FormulaSpecialItemMappingTupleVO(FormulaSpecialBlockVO parent) : base(parent) { }

		public override FormulaSpecialItemVO Clone(FormulaSpecialBlockVO parent)
		{
			// All three slots are required. They are cloned with the new block as parent and added
			// in their original order to keep the positional layout.
			FormulaSpecialItemMappingTupleVO block = new FormulaSpecialItemMappingTupleVO(parent);
			block.Add(Dimension.Clone(block));
			block.Add(ColumnSource.Clone(block));
			block.Add(ColumnDestination.Clone(block));
			return block;
		}

		public override string GetFormulaText(CubeVO cube)
		{
			return string.Format(", {0}, {1}, {2}", Dimension.GetFormulaText(cube), ColumnSource.GetFormulaText(cube), ColumnDestination.GetFormulaText(cube));
		}

		public override string GetTextHighLevel(CubeVO cube)
		{
			return string.Format(", {0}, {1}, {2}", Dimension.GetTextHighLevel(cube), ColumnSource.GetTextHighLevel(cube), ColumnDestination.GetTextHighLevel(cube));
		}
	}
}
