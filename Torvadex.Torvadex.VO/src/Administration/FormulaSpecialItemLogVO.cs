/*
 * Represents a Log operation over one operand block with an optional numeric base. The operand is
 * stored in a field and kept as the single child through a replacing setter. Base is a plain value
 * copied on Clone. Both renderers write "Log((item))" without a base and "Log((item),base)" with
 * one, and differ only in how the operand renders itself.
 */
using System;
using System.Globalization;
using System.Text;

namespace Torvadex.Torvadex.VO.Administration
{
	[Serializable]
	public class FormulaSpecialItemLogVO : FormulaSpecialBlockVO
	{
		#region Properties

		#region Item

		private FormulaSpecialBlockVO _item;

		/// <summary>
		/// Get or set log operator item
		/// </summary>
		public FormulaSpecialBlockVO Item
		{
			get { return _item; }
			set
			{
				// Removing the previous child keeps reassignment from leaving two operands under
				// this block.
				if (_item != null)
					Remove(_item);
				_item = value;
				Add(value);
			}
		}

		#endregion

		#region Base

		/// <summary>
		/// Get or set log operator base
		/// </summary>
		public decimal? Base { get; set; }

		#endregion

		#endregion

		#region Constructors

		public FormulaSpecialItemLogVO(FormulaSpecialBlockVO parent) : base(parent) { }

		#endregion

		#region Public methods

		public override FormulaSpecialItemVO Clone(FormulaSpecialBlockVO parent)
		{
			FormulaSpecialItemLogVO block = new FormulaSpecialItemLogVO(parent);
			// Item is required and cloned unchecked. Base is a nullable decimal, so assigning it
			// copies the value.
			block.Item = (FormulaSpecialBlockVO)Item.Clone(parent);
			block.Base = Base;
			return block;
		}

		public override string GetFormulaText(CubeVO cube)
		{
			StringBuilder sb = new StringBuilder();
			// A null Base selects the one-argument form. For example, Item "x" renders as
			// "Log((x))", and with Base 10 as "Log((x),10)".
			if (Base == null)
			{
				sb.AppendFormat("Log(({0}))", Item.GetFormulaText(cube));
			}
			else
			{
				// Base is written with the invariant decimal format, so 2.5 always comes out
				// as "2.5" regardless of the current culture.
				sb.AppendFormat("Log(({0}),{1})", Item.GetFormulaText(cube), Base.Value.ToString(CultureInfo.InvariantCulture));
			}
			return sb.ToString();
		}

		public override string GetTextHighLevel(CubeVO cube)
		{
			StringBuilder sb = new StringBuilder();
			if (Base == null)
			{
				sb.AppendFormat("Log(({0}))", Item.GetTextHighLevel(cube));
			}
			else
			{
				sb.AppendFormat("Log(({0}),{1})", Item.GetTextHighLevel(cube), Base.Value.ToString(CultureInfo.InvariantCulture));
			}
			return sb.ToString();
		}

		#endregion
	}
}
