/*
 * Represents a LookupProperty call with three parts: a context block, a dimension attribute member
 * and a dimension member. Each part is held in a field and kept as a child by a setter that
 * replaces the previous one. The renderers write
 * "LookupProperty((context),[dim].[property],dimension)". The attribute is formatted locally from
 * its first dimension name and first property rather than through the cube.
 */
using System;
using System.Text;

namespace Torvadex.Torvadex.VO.Administration
{
	[Serializable]
	public class FormulaSpecialItemLookupPropertyVO : FormulaSpecialBlockVO
	{
		#region Properties

		#region Context

		private FormulaSpecialBlockVO _context;

		/// <summary>
		/// Get or set lookupProperty operator context
		/// </summary>
		public FormulaSpecialBlockVO Context
		{
			get { return _context; }
			set
			{
				// Swapping out the previous child keeps one Context child per assignment.
				// DimensionAttribute and Dimension follow the same pattern.
				if (_context != null)
					Remove(_context);
				_context = value;
				Add(value);
			}
		}

		#endregion

		#region DimensionAttribute

		private FormulaSpecialItemMemberVO _dimensionAttribute;

		/// <summary>
		/// Get or set lookupProperty operator dimensionAttribute
		/// </summary>
		public FormulaSpecialItemMemberVO DimensionAttribute
		{
			get { return _dimensionAttribute; }
			set
			{
				if (_dimensionAttribute != null)
					Remove(_dimensionAttribute);
				_dimensionAttribute = value;
				Add(value);
			}
		}

		#endregion

		#region Dimension

		private FormulaSpecialItemMemberVO _dimension;

		/// <summary>
		/// Get or set lookupProperty operator dimension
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

		public FormulaSpecialItemLookupPropertyVO(FormulaSpecialBlockVO parent) : base(parent) { }

		#endregion

		#region Public methods

		public override FormulaSpecialItemVO Clone(FormulaSpecialBlockVO parent)
		{
			// All three parts are required here and cloned without null checks.
			FormulaSpecialItemLookupPropertyVO block = new FormulaSpecialItemLookupPropertyVO(parent);
			block.Context = (FormulaSpecialBlockVO)Context.Clone(parent);
			block.DimensionAttribute = (FormulaSpecialItemMemberVO)DimensionAttribute.Clone(parent);
			block.Dimension = (FormulaSpecialItemMemberVO)Dimension.Clone(parent);
			return block;
		}

		public override string GetFormulaText(CubeVO cube)
		{
			StringBuilder sb = new StringBuilder();
			// Only Context and Dimension render through the cube. The attribute text comes from
			// the private helper below.
			sb.AppendFormat("LookupProperty(({0}),{1},{2})", Context.GetFormulaText(cube), GetFormulaTextDimensionAttribute(DimensionAttribute), Dimension.GetFormulaText(cube));
			return sb.ToString();
		}

		public override string GetTextHighLevel(CubeVO cube)
		{
			StringBuilder sb = new StringBuilder();
			// Uses the high-level text for Context and Dimension. The attribute helper used here
			// produces the same text as the one in GetFormulaText.
			sb.AppendFormat("LookupProperty(({0}),{1},{2})", Context.GetTextHighLevel(cube), GetFormulaTextHighLevelDimensionAttribute(DimensionAttribute), Dimension.GetTextHighLevel(cube));
			return sb.ToString();
		}

		#endregion

		#region Private methods

		private string GetFormulaTextDimensionAttribute(FormulaSpecialItemMemberVO dimensionAttribute)
		{
			// Uses only position 0 of the attribute member. For example, a dimension named
			// "Product" with property "Color" gives "[Product].[Color]".
			return string.Format("[{0}].[{1}]", dimensionAttribute.GetDimension(0).getName(), dimensionAttribute.GetProperty(0));
		}

		private string GetFormulaTextHighLevelDimensionAttribute(FormulaSpecialItemMemberVO dimensionAttribute)
		{
			// Identical to GetFormulaTextDimensionAttribute, so the attribute reads the same in
			// both text forms.
			return string.Format("[{0}].[{1}]", dimensionAttribute.GetDimension(0).getName(), dimensionAttribute.GetProperty(0));
		}

		#endregion
	}
}
