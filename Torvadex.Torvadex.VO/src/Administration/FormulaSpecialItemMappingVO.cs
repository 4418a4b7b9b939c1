/*
 * Represents a Mapping call whose first child is the table constant and whose remaining children
 * are tuple blocks. The renderers write "Mapping(table" and then each tuple's text, which carries
 * its own leading comma, before the closing parenthesis. GetTuple finds the first tuple whose
 * dimension matches a given dimension. The public helpers use it to test for a dimension and to
 * read that tuple's destination column.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Torvadex.Torvadex.VO.Administration
{
	[Serializable]
	public class FormulaSpecialItemMappingVO : FormulaSpecialBlockVO
	{
		public FormulaSpecialItemConstantVO Table
		{
			get { return Count == 0 ? null : (this[0] as FormulaSpecialItemConstantVO); }
		}

		public List<FormulaSpecialItemMappingTupleVO> Tuples
		{
			get
			{
				List<FormulaSpecialItemMappingTupleVO> tuples = new List<FormulaSpecialItemMappingTupleVO>();
				// Index 0 is the table, so tuples start at 1. The list is rebuilt on each read,
				// and a non-tuple child adds a null entry.
				for (int i = 1; i < Count; i++)
					tuples.Add(this[i] as FormulaSpecialItemMappingTupleVO);
				return tuples;
			}
		}

		public FormulaSpecialItemMappingVO(FormulaSpecialBlockVO parent) : base(parent) { }

		public override FormulaSpecialItemVO Clone(FormulaSpecialBlockVO parent)
		{
			FormulaSpecialItemMappingVO block = new FormulaSpecialItemMappingVO(parent);
			// Table must be present. The tuples are then cloned in order under the new block.
			block.Add(Table.Clone(block));
			foreach (FormulaSpecialItemMappingTupleVO tuple in Tuples)
				block.Add(tuple.Clone(block));
			return block;
		}

		public override string GetFormulaText(CubeVO cube)
		{
			StringBuilder sb = new StringBuilder();
			// For example, a table rendering "Map" and one tuple rendering ", Region, Src, Dst"
			// give "Mapping(Map, Region, Src, Dst)".
			sb.AppendFormat("Mapping({0}", Table.GetFormulaText(cube));
			foreach (FormulaSpecialItemMappingTupleVO tuple in Tuples)
				sb.Append(tuple.GetFormulaText(cube));
			sb.Append(")");
			return sb.ToString();
		}

		public override string GetTextHighLevel(CubeVO cube)
		{
			StringBuilder sb = new StringBuilder();
			sb.AppendFormat("Mapping({0}", Table.GetTextHighLevel(cube));
			foreach (FormulaSpecialItemMappingTupleVO tuple in Tuples)
				sb.Append(tuple.GetTextHighLevel(cube));
			sb.Append(")");
			return sb.ToString();
		}

		private FormulaSpecialItemMappingTupleVO GetTuple(DimensionVO dimension)
		{
			foreach (FormulaSpecialItemMappingTupleVO tuple in Tuples)
			{
				// Compares each tuple's first dimension with the argument using ==. The first
				// match wins, and null means no tuple maps that dimension.
				if (tuple.Dimension.GetDimension(0) == dimension)
					return tuple;
			}
			return null;
		}

		public bool HasTupleDimension(DimensionVO dimension)
		{
			return GetTuple(dimension) != null;
		}

		public string GetTupleDimensionDestination(DimensionVO dimension)
		{
			// Call this only when HasTupleDimension is true, because GetTuple returns null for an
			// unmapped dimension and dereferencing that result throws.
			return GetTuple(dimension).ColumnDestination.ConstantClean;
		}
	}
}
