/*
 * Represents a Lag operation: a value block shifted by a period, optionally along a given
 * dimension member. Block, Period and Dimension are stored in fields and kept as children through
 * swapping setters. The block renders as "Lag((block),(period)[,dimension])" in both text forms.
 * Through IFormulaSpecialBlockJoin it reports which dimensions the lag uses. IsSelfRecursive walks
 * the lagged block to test whether it refers back to the formula's own left member.
 */
using System;
using System.Text;

namespace Torvadex.Torvadex.VO.Administration
{
	[Serializable]
	public class FormulaSpecialItemLagVO : FormulaSpecialBlockVO, IFormulaSpecialBlockJoin
	{
		#region Properties

		#region Block

		private FormulaSpecialBlockVO _block;

		/// <summary>
		/// Get or set lag operator block
		/// </summary>
		public FormulaSpecialBlockVO Block
		{
			get { return _block; }
			set
			{
				// Removing the previous child before adding the new one keeps exactly one Block
				// child per assignment. Period and Dimension follow the same rule.
				if (_block != null)
					Remove(_block);
				_block = value;
				Add(value);
			}
		}

		#endregion

		#region Period

		private FormulaSpecialItemVO _period;

		/// <summary>
		/// Get or set lag operator period
		/// </summary>
		public FormulaSpecialItemVO Period
		{
			get { return _period; }
			set
			{
				if (_period != null)
					Remove(_period);
				_period = value;
				Add(value);
			}
		}

		#endregion

		#region Dimension

		private FormulaSpecialItemMemberVO _dimension;

		/// <summary>
		/// Get or set lag operator dimension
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

		#region CycleContext

		/// <summary>
		/// Get or set lag operator cycle context
		/// </summary>
		public FormulaSpecialCycleContextVO CycleContext { get; set; }

		#endregion

		#region IsSelfRecursive

		/// <summary>
		/// Get if it the lag applies to itself
		/// </summary>
		public bool IsSelfRecursive
		{
			// Compares the member on the formula's left side with every member found anywhere
			// inside Block.
			get { return IsFormulaSpecialItemLagSelfRecursive(Formula.LeftMember, Block); }
		}

		#endregion

		#endregion

		#region Constructors

		public FormulaSpecialItemLagVO(FormulaSpecialBlockVO parent) : base(parent) { }

		#endregion

		#region Public methods

		public override FormulaSpecialItemVO Clone(FormulaSpecialBlockVO parent)
		{
			// Block and Period are required and cloned unchecked, while Dimension is cloned only
			// when present. CycleContext is not copied, so the clone starts without one.
			FormulaSpecialItemLagVO block = new FormulaSpecialItemLagVO(parent);
			block.Block = (FormulaSpecialBlockVO)Block.Clone(parent);
			block.Period = Period.Clone(parent);
			if (Dimension != null)
				block.Dimension = (FormulaSpecialItemMemberVO)Dimension.Clone(parent);
			return block;
		}

		public override string GetFormulaText(CubeVO cube)
		{
			StringBuilder sb = new StringBuilder();
			// The optional dimension adds a leading comma. With Block "Sales", Period "1" and no
			// Dimension, this gives "Lag((Sales),(1))".
			sb.AppendFormat("Lag(({0}),({1}){2})", Block.GetFormulaText(cube), Period.GetFormulaText(cube), Dimension == null ? string.Empty : string.Format(",{0}", Dimension.GetFormulaText(cube)));
			return sb.ToString();
		}

		public override string GetTextHighLevel(CubeVO cube)
		{
			StringBuilder sb = new StringBuilder();
			sb.AppendFormat("Lag(({0}),({1}){2})", Block.GetTextHighLevel(cube), Period.GetTextHighLevel(cube), Dimension == null ? string.Empty : string.Format(",{0}", Dimension.GetTextHighLevel(cube)));
			return sb.ToString();
		}

		bool IFormulaSpecialBlockJoin.MustUseDimension(DimensionVO dimension)
		{
			// Without an explicit Dimension the lag falls back to time dimensions only. With one,
			// a dimension is used only if the Dimension item has an index for it.
			if (Dimension == null)
				return dimension.isTime();
			return Dimension.GetDimensionIndex(dimension).HasValue;
		}

		#endregion

		#region Private methods

		private bool IsFormulaSpecialItemLagSelfRecursive(FormulaSpecialItemMemberVO leftMember, FormulaSpecialBlockVO itemBlock)
		{
			// Depth-first walk over the children. It returns true as soon as any nested member
			// matches the left member. Items that are neither blocks nor members are skipped, and
			// an empty block yields false.
			foreach (var item in itemBlock)
			{
				// Block-like children are walked recursively. Member children go to the
				// member-to-member overload.
				if (item.IsBlock || item.IsBlockDescendant)
				{
					if (IsFormulaSpecialItemLagSelfRecursive(leftMember, item as FormulaSpecialBlockVO))
						return true;
				}
				else if (item.IsMember)
				{
					if (IsFormulaSpecialItemLagSelfRecursive(leftMember, item as FormulaSpecialItemMemberVO))
						return true;
				}
			}
			return false;
		}

		private bool IsFormulaSpecialItemLagSelfRecursive(FormulaSpecialItemMemberVO leftMember, FormulaSpecialItemMemberVO itemMember)
		{
			// Checks each dimension position of the left member that holds a member. The item must
			// agree on every dimension the two share. A dimension the item lacks, or a null member
			// there, is not counted against it. So an item member with no dimensions in common
			// returns true.
			for (int i = 0; i < leftMember.Count; i++)
			{
				MemberVO leftMemberItem = leftMember.GetMember(i);
				if (leftMemberItem != null)
				{
					DimensionVO leftMemberItemDimension = leftMember.GetDimension(i);
					int? itemMemberItemIndex = itemMember.GetDimensionIndex(leftMemberItemDimension);
					if (itemMemberItemIndex.HasValue)
					{
						MemberVO itemMemberItem = itemMember.GetMember(itemMemberItemIndex.Value);
						// A single shared dimension where the members are unrelated fails the
						// whole comparison.
						if (itemMemberItem != null && !IsFormulaSpecialItemLagSelfRecursive(leftMemberItem, itemMemberItem, false))
							return false;
					}
				}
			}
			return true;
		}

		private bool IsFormulaSpecialItemLagSelfRecursive(MemberVO leftMember, MemberVO itemMember, bool includeHierarchy)
		{
			// Matching Ids count as the same member. With includeHierarchy false, as called above,
			// the only other match is when leftMember is an ancestor of itemMember. For example, a
			// left member for a year matches an item member for a month whose parent chain reaches
			// that year.
			if (leftMember.Id == itemMember.Id)
				return true;

			if (includeHierarchy && IsFormulaSpecialItemLagSelfRecursiveParent(leftMember.Parent, itemMember))
				return true;
			// Walks up from itemMember's parent looking for leftMember's Id.
			if (IsFormulaSpecialItemLagSelfRecursiveParent(itemMember.Parent, leftMember))
				return true;

			return false;
		}

		private bool IsFormulaSpecialItemLagSelfRecursiveParent(MemberVO parent, MemberVO member)
		{
			// Reaching the top of the chain without a matching Id ends the search with false.
			if (parent == null)
				return false;
			if (parent.Id == member.Id)
				return true;
			return IsFormulaSpecialItemLagSelfRecursiveParent(parent.Parent, member);
		}

		#endregion
	}
}
