/*
 * Represents a LoadData call whose arguments are kept as positional children. Slot 0 is the table
 * constant and slot 1 the value-column constant. Each later child is a column block that renders
 * its own leading comma. The renderers write the table and value column, append each column's text
 * in child order, and close the parenthesis. GetDimensionColumn looks up the column constant
 * mapped to a given dimension.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Torvadex.Torvadex.VO.Administration
{
	[Serializable]
	public class FormulaSpecialItemLoadDataVO : FormulaSpecialBlockVO
	{
		public FormulaSpecialItemConstantVO Table
		{
			get { return Count == 0 ? null : (this[0] as FormulaSpecialItemConstantVO); }
		}

		public FormulaSpecialItemConstantVO ColumnValue
		{
			get { return Count < 2 ? null : (this[1] as FormulaSpecialItemConstantVO); }
		}

		public List<FormulaSpecialItemLoadDataColumnVO> Columns
		{
			get
			{
				List<FormulaSpecialItemLoadDataColumnVO> columns = new List<FormulaSpecialItemLoadDataColumnVO>();
				// Starts at index 2 to skip the table and value slots. A child that is not a
				// column block adds a null entry. The list is rebuilt on every read.
				for (int i = 2; i < Count; i++)
					columns.Add(this[i] as FormulaSpecialItemLoadDataColumnVO);
				return columns;
			}
		}

		public FormulaSpecialItemLoadDataVO(FormulaSpecialBlockVO parent) : base(parent) { }

		public override FormulaSpecialItemVO Clone(FormulaSpecialBlockVO parent)
		{
			FormulaSpecialItemLoadDataVO block = new FormulaSpecialItemLoadDataVO(parent);
			// Table and ColumnValue must be present. Adding the clones in the same order keeps the
			// positional layout intact.
			block.Add(Table.Clone(block));
			block.Add(ColumnValue.Clone(block));
			foreach (FormulaSpecialItemLoadDataColumnVO column in Columns)
				block.Add(column.Clone(block));
			return block;
		}

		public override string GetFormulaText(CubeVO cube)
		{
			StringBuilder sb = new StringBuilder();
			// For example, parts that render as "Sales" and "Amount", plus one column rendering ",
			// Region, RegionCode", give "LoadData(Sales, Amount, Region, RegionCode)".
			sb.AppendFormat("LoadData({0}, {1}", Table.GetFormulaText(cube), ColumnValue.GetFormulaText(cube));
			foreach (FormulaSpecialItemLoadDataColumnVO column in Columns)
				sb.Append(column.GetFormulaText(cube));
			sb.Append(")");
			return sb.ToString();
		}

		public override string GetTextHighLevel(CubeVO cube)
		{
			StringBuilder sb = new StringBuilder();
			sb.AppendFormat("LoadData({0}, {1}", Table.GetTextHighLevel(cube), ColumnValue.GetTextHighLevel(cube));
			foreach (FormulaSpecialItemLoadDataColumnVO column in Columns)
				sb.Append(column.GetTextHighLevel(cube));
			sb.Append(")");
			return sb.ToString();
		}

		public FormulaSpecialItemConstantVO GetDimensionColumn(DimensionVO dimension)
		{
			// Returns the column of the first entry whose first dimension equals the argument.
			// Entries without a dimension are skipped, and null is returned when nothing matches.
			foreach (FormulaSpecialItemLoadDataColumnVO column in Columns)
			{
				if (column.Dimension != null && column.Dimension.GetDimension(0) == dimension)
					return column.Column;
			}
			return null;
		}
	}
}
