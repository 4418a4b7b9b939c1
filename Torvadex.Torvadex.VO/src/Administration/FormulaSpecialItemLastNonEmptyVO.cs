/*
 * Represents a LastNonEmpty operation over a value block, with an optional dimension member. Block
 * and Dimension are held in fields and kept as this block's children by setters that replace the
 * previous child. Clone and the two renderers read these properties. Both renderers produce
 * "LastNonEmpty((block)[,dimension])" and differ only in how the operands render themselves.
 */
using System;
using System.Text;

namespace Torvadex.Torvadex.VO.Administration
{
	[Serializable]
	public class FormulaSpecialItemLastNonEmptyVO : FormulaSpecialBlockVO
	{
		#region Properties

		#region Block

		private FormulaSpecialBlockVO _block;

		/// <summary>
		/// Get or set lastnonempty operator block
		/// </summary>
		public FormulaSpecialBlockVO Block
		{
			get { return _block; }
			set
			{
				// Drops the previous child before storing and adding the new one, so reassignment
				// keeps a single Block child. Dimension is handled the same way.
				if (_block != null)
					Remove(_block);
				_block = value;
				Add(value);
			}
		}

		#endregion

		#region Dimension

		private FormulaSpecialItemMemberVO _dimension;

		/// <summary>
		/// Get or set lastnonempty operator dimension
		/// </summary>
		public FormulaSpecialItemMemberVO Dimension
		{
			get { return _dimension; }
			set
			{
				if (_dimension != null)
					Remove(_dimension);
				_dimension = value;
				Add(value);
			}
		}

		#endregion

		#endregion

		#region Constructors

		public FormulaSpecialItemLastNonEmptyVO(FormulaSpecialBlockVO parent) : base(parent) { }

		#endregion

		#region Public methods

		public override FormulaSpecialItemVO Clone(FormulaSpecialBlockVO parent)
		{
			FormulaSpecialItemLastNonEmptyVO block = new FormulaSpecialItemLastNonEmptyVO(parent);
			// Block is required and cloned unchecked. Dimension is optional and copied only when
			// set.
			block.Block = (FormulaSpecialBlockVO)Block.Clone(parent);
			if (Dimension != null)
				block.Dimension = (FormulaSpecialItemMemberVO)Dimension.Clone(parent);
			return block;
		}

		public override string GetFormulaText(CubeVO cube)
		{
			StringBuilder sb = new StringBuilder();
			// The dimension part carries its own leading comma and is empty when Dimension is
			// null. For example, Block "Stock" alone renders as "LastNonEmpty((Stock))".
			sb.AppendFormat("LastNonEmpty(({0}){1})", Block.GetFormulaText(cube), Dimension == null ? string.Empty : string.Format(",{0}", Dimension.GetFormulaText(cube)));
			return sb.ToString();
		}

		public override string GetTextHighLevel(CubeVO cube)
		{
			StringBuilder sb = new StringBuilder();
			sb.AppendFormat("LastNonEmpty(({0}){1})", Block.GetTextHighLevel(cube), Dimension == null ? string.Empty : string.Format(",{0}", Dimension.GetTextHighLevel(cube)));
			return sb.ToString();
		}

		#endregion
	}
}
