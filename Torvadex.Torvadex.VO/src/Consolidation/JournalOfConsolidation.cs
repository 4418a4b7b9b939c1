/*
 * Value objects for consolidation journals: a journal owns a collection of journal lines, and each
 * line points back to the collection that holds it. The collection keeps that back-reference in
 * step, detaching a line from its previous collection on Add and clearing it on Remove. Cloning a
 * journal copies its fields and lists and moves cloned lines into the new journal's collection.
 * The types are data contracts with IsReference set, so the journal-collection-line cycles
 * serialize as references instead of repeated copies.
 */
using System;
using System.Xml.Serialization;
using System.Collections.Generic;
using System.Runtime.Serialization;

using Torvadex.Torvadex.VO.Security;

namespace Torvadex.Torvadex.VO.Consolidation
{
	#region JournalItemCollectionVO

	[Serializable()]
	[DataContract(IsReference = true)]
	public class JournalItemCollectionVO : IEnumerable<JournalItemVO>
	{
		/// <summary>
		/// Back-reference to the owning journal, set once by the constructor.
		/// </summary>
		[DataMember] private JournalVO Parent { get; set; }
		[DataMember] private List<JournalItemVO> Items { get; set; }

		#region Util

		public int Count
		{
			get { return this.Items.Count; }
		}

		#endregion
		#region Construtor

		public JournalItemCollectionVO(JournalVO parent)
		{
			this.Parent = parent;
			this.Items = new List<JournalItemVO>();
		}

		#endregion
		#region Interface IEnumerable<JournalItemVO>

		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
		{
			return this.GetEnumerator();
		}

		public IEnumerator<JournalItemVO> GetEnumerator()
		{
			foreach (JournalItemVO p in this.Items)
				yield return p;
		}

		#endregion

		#region Métodos

		public void Add(JournalItemVO journalItem)
		{
			// Any current owner is detached first, this collection included, so adding a line
			// already here moves it to the end instead of listing it twice.
			if (journalItem.Parent != null)
				journalItem.Parent.Remove(journalItem);

			this.Items.Add(journalItem);
			journalItem.Parent = this;
		}

		public void Remove(JournalItemVO journalItem)
		{
			// List.Remove returns false for a line not in this list, and then Parent is left
			// alone, so a line owned by another collection keeps its owner.
			if (this.Items.Remove(journalItem))
				journalItem.Parent = null;
		}

		public void Clear()
		{
			// Each pass removes the item at index 0 through Remove, so every line's Parent is
			// cleared and the count drops until the loop ends.
			while (this.Count > 0)
				this.Remove(this.Items[0]);
		}

		public List<JournalItemVO> GetList()
		{
			// A new list holding the same line objects: reordering or adding to it leaves the
			// collection unchanged, but edits to a line are shared.
			List<JournalItemVO> ret = new List<JournalItemVO>();

			foreach (JournalItemVO p in this.Items)
				ret.Add(p);

			return ret;
		}

		#endregion
	}

	#endregion
	#region JournalItemVO

	[Serializable()]
	[DataContract(IsReference = true)]
	public class JournalItemVO
	{
		[DataMember] public int Code { get; set; }
		[DataMember] public int JournalCode { get; set; }
		[DataMember] public String UserCode { get; set; }
		[DataMember] public JournalItemCollectionVO Parent { get; set; }
		[DataMember] public String Description { get; set; }
		[DataMember] public Decimal Debit { get; set; }
		[DataMember] public Decimal Credit { get; set; }
		[DataMember] public Dictionary<string, int> Context { get; set; }

		#region Construutor

		public JournalItemVO()
		{
			this.Context = new Dictionary<string, int>();
		}

		#endregion

		#region Clone/IsEqual

		public JournalItemVO Clone()
		{
			JournalItemVO ret = new JournalItemVO();
			ret.Code = this.Code;
			ret.JournalCode = this.JournalCode;
			ret.UserCode = this.UserCode;
			// Parent is copied as a reference, but the clone is not placed in that collection's
			// list.
			ret.Parent = this.Parent;
			ret.Description = this.Description;
			ret.Debit = this.Debit;
			ret.Credit = this.Credit;

			// A new dictionary is filled, so later Context edits on the clone and the original
			// stay independent.
			foreach (KeyValuePair<string, int> p in this.Context)
				ret.Context.Add(p.Key, p.Value);

			return ret;
		}

		/// <summary>
		/// Code and Parent are not compared, so two lines with different codes can be equal.
		/// Contexts must hold the same keys with the same values.
		/// </summary>
		public bool IsEqual(JournalItemVO journalItem)
		{
			if (journalItem.JournalCode != this.JournalCode) return false;
			if (journalItem.UserCode != this.UserCode) return false;
			if (journalItem.Description != this.Description) return false;
			if (journalItem.Debit != this.Debit) return false;
			if (journalItem.Credit != this.Credit) return false;
			if (journalItem.Context.Count != this.Context.Count) return false;

			foreach (KeyValuePair<string, int> p in this.Context)
			{
				if (!(journalItem.Context.ContainsKey(p.Key))) return false;
				if (p.Value != journalItem.Context[p.Key]) return false;
			}

			return true;
		}

		#endregion
	}

	#endregion
	#region JournalVO

	[Serializable()]
	[DataContract(IsReference = true)]
	public class JournalVO
	{
		[DataMember] public int Code { get; set; }
		[DataMember] public int ApplicationCode { get; set; }
		[DataMember] public String UserCode { get; set; }
		[DataMember] public JournalType Type { get; set; }
		[DataMember] public int JournalGroupCode { get; set; }
		[DataMember] public JournalStateType State { get; set; }
		[DataMember] public String Name { get; set; }
		[DataMember] public String Description { get; set; }
		[DataMember] public JournalBalanceType Balance { get; set; }
		[DataMember] public Boolean AutoReverse { get; set; }
		[DataMember] public Int32? JournalAutoReverseCode { get; set; }
		[DataMember] public List<String> Pages { get; set; }
		[DataMember] public List<String> PagesValues { get; set; }
		[DataMember] public JournalItemCollectionVO Items { get; set; }

		#region Construtor
		
		public JournalVO()
		{
			this.Pages = new List<String>();
			this.PagesValues = new List<String>();
			// The collection gets this journal as its parent from the start.
			this.Items = new JournalItemCollectionVO(this);
		}

		#endregion

		public JournalItemVO GetJournalItem(int journalItemCode)
		{
			// Linear search giving the first line with this code, or null when none has it.
			foreach (JournalItemVO journalItem in this.Items)
				if (journalItem.Code == journalItemCode)
					return journalItem;

			return null;
		}

		#region Clone

		public JournalVO Clone()
		{
			JournalVO ret = new JournalVO();
			ret.Code = this.Code;
			ret.ApplicationCode = this.ApplicationCode;
			ret.UserCode = this.UserCode;
			ret.Type = this.Type;
			ret.JournalGroupCode = this.JournalGroupCode;
			ret.State = this.State;
			ret.Name = this.Name;
			ret.Description = this.Description;
			ret.Balance = this.Balance;
			ret.AutoReverse = this.AutoReverse;
			ret.JournalAutoReverseCode = this.JournalAutoReverseCode;

			foreach (String page in this.Pages)
				ret.Pages.Add(page);

			foreach (String value in this.PagesValues)
				ret.PagesValues.Add(value);

			foreach (JournalItemVO journalItem in this.Items)
				ret.Items.Add(journalItem.Clone());

			return ret;
		}

		#endregion
	}

	#endregion
}
