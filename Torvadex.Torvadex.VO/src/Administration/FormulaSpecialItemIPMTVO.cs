/*
 * Holds the operand blocks of an IPMT call and renders them as formula text or high-level text.
 * Each operand is stored in its own field and is also a child of this block, because each setter
 * swaps the old child for the new one. Clone copies the operands one by one, and both renderers
 * take the same route. Rate, Per, NPer and PV must be set before Clone or rendering. FV and Type
 * appear in the output only when FV is set.
 */
using System;
using System.Text;

namespace Torvadex.Torvadex.VO.Administration
{
	[Serializable]
	public class FormulaSpecialItemIPMTVO : FormulaSpecialBlockVO
	{
		#region Properties

		#region Rate

		private FormulaSpecialBlockVO _rate;

		/// <summary>
		/// Get or set rate of the item
		/// </summary>
		public FormulaSpecialBlockVO Rate
		{
			get { return _rate; }
			set
			{
				// Remove the child being replaced first, so a second assignment does not leave the
				// old operand among this block's children next to the new one. The other operand
				// setters work the same way.
				if (_rate != null)
					Remove(_rate);
				_rate = value;
				Add(value);
			}
		}

		#endregion

		#region Per

		private FormulaSpecialBlockVO _per;

		/// <summary>
		/// Get or set per of the item
		/// </summary>
		public FormulaSpecialBlockVO Per
		{
			get { return _per; }
			set
			{
				if (_per != null)
					Remove(_per);
				_per = value;
				Add(value);
			}
		}

		#endregion

		#region NPer

		private FormulaSpecialBlockVO _nper;

		/// <summary>
		/// Get or set NPer of the item
		/// </summary>
		public FormulaSpecialBlockVO NPer
		{
			get { return _nper; }
			set
			{
				if (_nper != null)
					Remove(_nper);
				_nper = value;
				Add(value);
			}
		}

		#endregion

		#region PV

		private FormulaSpecialBlockVO _pv;

		/// <summary>
		/// Get or set PV of the item
		/// </summary>
		public FormulaSpecialBlockVO PV
		{
			get { return _pv; }
			set
			{
				if (_pv != null)
					Remove(_pv);
				_pv = value;
				Add(value);
			}
		}

		#endregion

		#region IsPVNegative

		/// <summary>
		/// Get or set if the PV value is negative
		/// </summary>
		public bool IsPVNegative
		{
			// Not a child block: it only puts a "-" in front of the rendered PV, so the PV operand
			// itself stays unsigned.
			get;
			set;
		}

		#endregion

		#region FV

		private FormulaSpecialBlockVO _fv;

		/// <summary>
		/// Get or set FV of the item
		/// </summary>
		public FormulaSpecialBlockVO FV
		{
			get { return _fv; }
			set
			{
				if (_fv != null)
					Remove(_fv);
				_fv = value;
				Add(value);
			}
		}

		#endregion

		#region Type

		/// <summary>
		/// Type of the item
		/// </summary>
		public int Type
		{
			// Written as the seventh argument, with default int formatting, and only when FV is
			// set; without FV it is ignored.
			get;
			set;
		}

		#endregion

		#endregion

		#region Constructors

		public FormulaSpecialItemIPMTVO(FormulaSpecialBlockVO parent) : base(parent) { }

		#endregion

		#region Public methods

		public override FormulaSpecialItemVO Clone(FormulaSpecialBlockVO parent)
		{
			// The four required operands are cloned without null checks, so a missing one throws
			// here. FV is optional. Assigning through the setters also registers each clone as a
			// child of the new block.
			FormulaSpecialItemIPMTVO block = new FormulaSpecialItemIPMTVO(parent);
			block.Rate = (FormulaSpecialBlockVO)Rate.Clone(parent);
			block.Per = (FormulaSpecialBlockVO)Per.Clone(parent);
			block.NPer = (FormulaSpecialBlockVO)NPer.Clone(parent);
			block.PV = (FormulaSpecialBlockVO)PV.Clone(parent);
			block.IsPVNegative = this.IsPVNegative;
			if (FV != null)
				block.FV = (FormulaSpecialBlockVO)FV.Clone(parent);
			block.Type = Type;
			return block;
		}

		public override string GetFormulaText(CubeVO cube)
		{
			StringBuilder sb = new StringBuilder();
			{
				// Picks between the short form and the full form. For example, with Rate 0.05, Per
				// 1, NPer 12, PV 1000, IsPVNegative true and no FV, this gives
				// "IPMT(0.05,1,12,-1000)". Adding FV 0 and Type 1 gives
				// "IPMT(0.05,1,12,-1000,0,1)".
				if (FV == null)
				{
					sb.AppendFormat("IPMT({0},{1},{2},{3}{4})", Rate.GetFormulaText(cube), Per.GetFormulaText(cube), NPer.GetFormulaText(cube), IsPVNegative ? "-" : string.Empty, PV.GetFormulaText(cube));
				}
				else
				{
					sb.AppendFormat("IPMT({0},{1},{2},{3}{4},{5},{6})", Rate.GetFormulaText(cube), Per.GetFormulaText(cube), NPer.GetFormulaText(cube), IsPVNegative ? "-" : string.Empty, PV.GetFormulaText(cube), FV.GetFormulaText(cube), Type);
				}
			}
			return sb.ToString();
		}

		public override string GetTextHighLevel(CubeVO cube)
		{
			StringBuilder sb = new StringBuilder();
			{
				// Same layout as GetFormulaText, but each operand is rendered with
				// GetTextHighLevel, so the two outputs differ only inside the operands.
				if (FV == null)
				{
					sb.AppendFormat("IPMT({0},{1},{2},{3}{4})", Rate.GetTextHighLevel(cube), Per.GetTextHighLevel(cube), NPer.GetTextHighLevel(cube), IsPVNegative ? "-" : string.Empty, PV.GetTextHighLevel(cube));
				}
				else
				{
					sb.AppendFormat("IPMT({0},{1},{2},{3}{4},{5},{6})", Rate.GetTextHighLevel(cube), Per.GetTextHighLevel(cube), NPer.GetTextHighLevel(cube), IsPVNegative ? "-" : string.Empty, PV.GetTextHighLevel(cube), FV.GetTextHighLevel(cube), Type);
				}
			}
			return sb.ToString();
		}

		#endregion
	}
}
