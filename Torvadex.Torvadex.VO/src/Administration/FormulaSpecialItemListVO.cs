using System;
using System.Collections.Generic;

namespace Torvadex.Torvadex.VO.Administration
{
	/// <summary>
	/// Formula item that stands for an entry of a list. Only the numeric code is written to the
	/// formula text. List and ListItem are carried along but never written.
	/// </summary>
	[Serializable]
	public class FormulaSpecialItemListVO : FormulaSpecialItemVO
	{
		#region Public properties

		#region List

		/// <summary>
		/// Get or set the list of the item
		/// </summary>
		public string List
		{
			get;
			set;
		}

		#endregion

		#region ListItem

		/// <summary>
		/// Get or set the list item of the item
		/// </summary>
		public string ListItem
		{
			get;
			set;
		}

		#endregion

		#region ListCode

		/// <summary>
		/// Get or set the list code of the item
		/// </summary>
		public int FormulaSpecialItemListCode
		{
			get;
			set;
		}

		#endregion

		#endregion

		#region Constructors

		public FormulaSpecialItemListVO(FormulaSpecialBlockVO parent, string list, string listItem, int code) : base(parent)
		{
			List = list;
			ListItem = listItem;
			FormulaSpecialItemListCode = code;
		}

		#endregion

		#region Public methods

		public override FormulaSpecialItemVO Clone(FormulaSpecialBlockVO parent)
		{
			return new FormulaSpecialItemListVO(parent, List, ListItem, FormulaSpecialItemListCode);
		}

		public override string GetFormulaText(CubeVO cube)
		{
			// The code is padded with spaces, so the output is " 5 " for code 5, which keeps it
			// apart from neighbouring tokens.
			return string.Format(" {0} ", FormulaSpecialItemListCode);
		}

		public override string GetTextHighLevel(CubeVO cube)
		{
			// The readable text is the same as the internal text, because the code has no display
			// name.
			return GetFormulaText(cube);
		}

		#endregion
	}
}
