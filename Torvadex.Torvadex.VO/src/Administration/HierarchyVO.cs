using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Torvadex.Torvadex.VO.Administration
{
	/// <summary>
	/// TO's representing an Hierarchy object. A dimension may have 1 or N hierarchies and each hierarchy contains members and levels.
	/// </summary>
	[Serializable]
	[DataContract]
	public class HierarchyVO
	{
		/// <summary>
		///  Private attribute that stores the module levels.
		/// </summary>
		[DataMember]
		private List<LevelVO> levels;

		/// <summary>
		/// Hierarchy's name.
		/// </summary>
		[DataMember]
		private String _name = null;

		/// <summary>
		///  Gets or sets the hierarchy's name.
		/// </summary>
		public String Name
		{
			get {return _name;} 
			set { _name = value; }
		}

		/// <summary>
		///  Private attribute that stores the hierarchy's ids.
		/// </summary>
		[DataMember]
		private List<string> _parentChildMembers = null;

		/// <summary>
		///  Gets or sets the members.
		/// </summary>
		public List<MemberVO> Members { get; set; }

		/// <summary>
		/// Gets all members. Includes all members recursively.
		/// </summary>
		public List<MemberVO> MembersAll
		{
			get
			{
				// The result is cached until a member is added, inserted, removed, moved or
				// cleared; changes made directly to Members or to a member's ChildMembers do not
				// reset it, so the cached list can go stale.
				if (MembersAllInternal == null)
				{
					// Members come in depth-first pre-order: each member is followed by its
					// descendants before its next sibling.
					List<MemberVO> buffer = new List<MemberVO>();
					// Ids already emitted, so a member reachable through more than one parent
					// appears only once, at its first position.
					List<String> inserted = new List<String>();
					this.InsertMembers(buffer, inserted, this.Members);
					MembersAllInternal = buffer;
				}
				return MembersAllInternal;
			}
		}

		#region Properties support.

		/// <summary>
		/// Stores the cached members.
		/// </summary>
		private List<MemberVO> MembersAllInternal { get; set; }

		/// <summary>
		/// Stores if the dimension is the founded one.
		/// </summary>
		[DataMember]
		private bool _isDefault;

		/// <summary>
		/// Returns if the dimesion is the foundation.
		/// </summary>
		public bool IsDefault
		{
			get { return _isDefault; }
			set { _isDefault = value; }
		}

		/// <summary>
		/// Stores a value that indicates if the hierarchy was build.
		/// </summary>
		[DataMember]
		private bool _build;

		/// <summary>
		///  Gets or sets a value that indicating if the hierarchy was build.
		/// </summary>
		public bool Build
		{
			get { return _build; }
			set { _build = value; }
		}

		/// <summary>
		/// Stores the value that indicates if the hierarchy the will be deleted.
		/// </summary>
		[DataMember]
		private bool _delete;

		/// <summary>
		/// Gets or sets a value indicating if the hierarchy will be deleted.
		/// </summary>
		public bool Delete
		{
			get { return _delete; }
			set { _delete = value; }
		}

		/// <summary>
		/// Stores the cube level code.
		/// </summary>
		[DataMember]
		private int _code;

		/// <summary>
		/// Gets or sets a value indicating the level code in cube structure.
		/// </summary>
		public int Code
		{
			get { return _code; }
			set { _code = value; }
		}

		/// <summary>
		/// Gets a value indicating if hierarchy need to be rebuilt.
		/// </summary>
		public bool HasNewLevels
		{
			get
			{
				// True when the deepest level across the members differs from the deepest built
				// level, meaning levels were added since the last build.
				return (DimensionVO.getMaxLevelNumber(this.Members) != DimensionVO.GetMaxLevelNumberBuild(this.Members));
			}
		}

		/// <summary>
		/// Stores the last cube level.
		/// </summary>
		[DataMember]
		private Nullable<Int32> _lastLevel = null;

		/// <summary>
		/// Gets last level number.
		/// </summary>
		public int LastLevel
		{
			get
			{
				// Computed once and then kept; adding members later does not change it until
				// BuildLevels or Rebuild runs again.
				if(!_lastLevel.HasValue)
				{
					// The max level number counts levels, so the last zero-based level is one
					// less; for example, three levels give a last level of 2.
					_lastLevel = this.GetMaxLevelNumber() -1;
				}
				return _lastLevel.Value;
			}
		}

		/// <summary>
		/// Stores the guid of the hierarchy.
		/// </summary>
		[DataMember]
		private string _guid = null;

		public string GUID
		{
			get
			{
				return _guid;
			}
			set
			{
				_guid = value;
			}
		}
		#endregion

		/// <summary>
		/// Default constructor
		/// </summary>
		public HierarchyVO()
		{
			this.setLevels(new List<LevelVO>());
			this._parentChildMembers = new List<String>();
			this.Members = new List<MemberVO>();
			this.IsDefault = false;
			this.Build = false;
			this.Delete = false;
		}

		/// <summary>
		/// Levels are deep-copied, but Members is never copied, so the clone starts with an empty
		/// Members list even when includeMembers is true; only the root ids are copied.
		/// </summary>
		public HierarchyVO Clone(bool includeMembers)
		{
			HierarchyVO clone = new HierarchyVO();
			foreach (LevelVO l in this.levels)
			{
				clone.levels.Add(l.Clone());
			}
			clone.Name = this.Name;
			if (includeMembers == true)
			{
				foreach (String idMember in this._parentChildMembers)
				{
					clone._parentChildMembers.Add(idMember);
				}
			}
			clone.IsDefault = this.IsDefault;
			clone.Build = this.Build;
			clone.Delete = this.Delete;
			clone.Code = this.Code;
			// The cached last level is copied as it is, so the clone reports the source's value
			// without recomputing it from its own members.
			clone._lastLevel = this._lastLevel;
			return clone;
		}

		/// <summary>
		/// Sets levels.
		/// </summary>
        public void setLevels(List<LevelVO> levels)
        {
            this.levels = levels;
        }

        /// <summary>
        /// Gets levels.
        /// </summary>
        public List<LevelVO> getLevels()
        {
            return this.levels;
        }

        /// <summary>
        /// Gets levels concatenated.
		/// </summary>
        public String getNameLevels()
        {
            // Every name is followed by a separator, including the last one; for example, levels A
            // and B give "A;B;".
            String levelsConcatenated = "";
            foreach (LevelVO i in this.getLevels())
            {
                levelsConcatenated += i.getName() + ";";
            }
            return levelsConcatenated;

        }

		/// <summary>
		/// Gets level name.
		/// </summary>		
		public String getNameLevel(int levelNumber)
        {
            // Falls back to a generated label when no level is defined at that position.
            if (this.getLevels().Count > levelNumber)
            {
                return this.getLevels()[levelNumber].getName();
            }
            else
            {
                return "Level " + levelNumber.ToString();
            }
        }

		/// <summary>
		/// Gets max level number.
		/// </summary>
		public int GetMaxLevelNumber() 
		{
			return DimensionVO.getMaxLevelNumber(this.Members);
		}

		/// <summary>
		/// Gets level with specified id.
		/// </summary>
		/// <param name="id">Level id.</param>
		public LevelVO GetLevel(int id) 
		{
			return this.levels.Find (l => l.getId() == id);
		}

		/// <summary>
		/// Build levels.
		/// </summary>
		public void BuildLevels()
		{
			// Recomputes the value that LastLevel caches lazily.
			this._lastLevel = this.GetMaxLevelNumber() - 1;
		}

		/// <summary>
		/// Rebuild member parents.
		/// </summary>
		public void Rebuild()
		{
			this.BuildLevels();
		}
        #region Support for import members from outside legacy structure.

        
		/// <summary>
		/// Clear members.
		/// </summary>
		public void ClearMembers()
		{
			this._parentChildMembers.Clear();
			this.Members.Clear();
			this.MembersAllInternal = null;
		}

		/// <summary>
		/// Add member to the HierarchyRoot
		/// </summary>
		/// <param name="member">Member to add.</param>
		public void AddMember(MemberVO member)
		{
			// Root membership is decided by id; a second member with the same id is ignored, and
			// the cache is reset only when something was actually added.
			if (this._parentChildMembers.Contains(member.Id) != true)
			{
				this._parentChildMembers.Add(member.Id);
				if (this.Members.Contains(member) != true)
				{
					this.Members.Add(member);
				}

				this.MembersAllInternal = null; // limpa a propriedade interna.
			}
		}

		/// <summary>
		///  Replace a member id from the hierarchy root (Parent Child) members.
		/// </summary>
		/// <param name="memberID">Member id to replace.</param>
		/// <param name="memberIDNew">New member id.</param>
		public void ReplaceMember(string memberID, string memberIDNew)
		{
			// An unknown id is ignored. A known one is replaced in place by the new id; Members
			// itself is not changed.
			if (this._parentChildMembers.Contains(memberID) == false)
			{
				return;
			}

			this._parentChildMembers[this._parentChildMembers.IndexOf(memberID)] = memberIDNew;
		}

		/// <summary>
		/// Add member to the Hierarchy Root in specific position. 
		/// </summary>
		/// <param name="index">Index.</param>
		/// <param name="member">Member.</param>
		public void InsertMember(int index, MemberVO member)
		{
			// Members and the root id list are kept index-aligned; the move methods rely on this
			// when they remove and insert at the same index in both lists.
			this.Members.Insert(index, member);
			this._parentChildMembers.Insert(index, member.Id);

			MembersAllInternal = null; // limpa a propriedade interna.
		}
		#endregion

		/// <summary>
		/// Gets the ids of the root members.
		/// </summary>
		/// <returns>A list containing the root member ids.</returns>
		public List<string> GetMembersRootID()
		{
			return this._parentChildMembers;
		}

		#region Support for recursive methods below.

		/// <summary>
		///  Gets the member parent from the member structure, returns null if the member is a root member.
		/// </summary>
		/// <param name="members">Member to find object.</param>
		/// <param name="member">Member to find the parent.</param>
		public MemberVO GetMemberParent(List<MemberVO> members, MemberVO member)
		{
			MemberVO memberParent = null;
			foreach(MemberVO child in members)
			{
				// Searches depth-first and returns the first parent found; it returns null both
				// for root members and for members that are not in the tree.
				if (child.ChildMembers.Contains(member))
				{
					return child;
				}
				else
				{
					memberParent = this.GetMemberParent(child.ChildMembers, member);
					if (memberParent != null)
					{
						return memberParent;
					}
				}
			}
			return memberParent;
		}

		/// <summary>
		/// Remove member from the hierarchy parent child members.
		/// </summary>
		/// <param name="member">Member to remove.</param>
		public void RemoveMember(MemberVO member)
		{
			_parentChildMembers.Remove(member.Id);
			Members.Remove(member);
			MembersAllInternal = null;
		}

		/// <summary>
		/// Gets the index of the memeber in parent child collection that are not marked to delete.
		/// </summary>
		/// <param name="member">Member to find the index.</param>
		public int GetMemberRootRealIndex(MemberVO member)
		{			
			// Creates a real index
			int memberIndex = this.Members.IndexOf(member);
			// Counts only the members before it that are not marked for deletion; for example,
			// index 3 with one deleted member before it gives 2. A member that is not present
			// gives -1.
			for (int i = memberIndex - 1; i >= 0; i--)
			{
				if (this.Members[i].getDelete() == true)
				{
					memberIndex--;
				}
			}
			return memberIndex;
		}

		/// <summary>
		/// Move a member to root up.
		/// </summary>
		public bool MoveMemberRootUp(MemberVO member)
        {
            int memberIndex = Members.IndexOf(member);
            if (memberIndex <= 0)
            { // ultrapassou os limites da coleção.
                return false;
            }

            // Procuro o próximo elemento que não está marcado pra deletar.
            int i = memberIndex - 1;
			// Skips members marked for deletion, so the member jumps past them to the previous
			// live position.
			while ((i >= 0) && (Members[i].getDelete() == true))
			{
				i--;
			}

            if (i < 0)
            {
                return false; // se não encotrou ninguém sai da procedure
            }

            // Remove the member
            Members.RemoveAt(memberIndex);
            _parentChildMembers.RemoveAt(memberIndex);
            // Insert members in new position
            Members.Insert(i, member);
            _parentChildMembers.Insert(i, member.Id);
            MembersAllInternal = null;
            return true;
        }

        /// <summary>
        /// Move a member to root down.
        /// </summary>
        public bool MoveMemberRootDown(MemberVO member)
        {
            int memberIndex = Members.IndexOf(member);
            if ((memberIndex < 0) || (memberIndex == Members.Count - 1))
            { // ultrapassou os limites da coleção
                return false;
            }

			// Procura o próximo elemento que não foi marcado para deletar.
			int i = memberIndex + 1;
			// Skips members marked for deletion to find the next live member below.
			while ((i <= this.Members.Count - 1) && (this.Members[i].getDelete() == true))
			{
				i++;
			}
			if (i >= this.Members.Count)
			{
				return false; // Se não encontro o elemento, pára!
			}

            // Remove the member
            Members.RemoveAt(memberIndex);
            _parentChildMembers.RemoveAt(memberIndex);
            // Insert it in down position.
            Members.Insert(i, member);
            _parentChildMembers.Insert(i, member.Id);
            MembersAllInternal = null;
            return true;
        }

		/// <summary>
		/// Insert member into the buffer list. Ensure that's only will be inserted members once.
		/// </summary>
		/// <param name="buffer">Buffer list.</param>
		/// <param name="inserted">Founded members on current recursive insert.</param>
		/// <param name="members">Members to insert.</param>
		private void InsertMembers(List<MemberVO> buffer, List<String> inserted, List<MemberVO> members)
		{
			foreach(MemberVO member in members)
			{
				// Also stops the recursion on cycles, because a member that has already been
				// visited is never expanded again.
				if (inserted.Contains(member.getId()) == false)
				{
					inserted.Add(member.getId());
					buffer.Add(member);
					this.InsertMembers(buffer, inserted, member.ChildMembers);
				}
			}
		}
		#endregion
		#region Search methods.
		
		/// <summary>
		/// Verifica se este elemento está contido na hierarquia.
		/// </summary>
		/// <param name="dimension">Dimensão.</param>
		/// <param name="member">Membro.</param>
		/// <returns><c>true</c> se conter, <c>false</c> caso contrário.</returns>
		public Boolean ContainsMember(DimensionVO dimension, MemberVO member)
		{
			// A root id match is enough; otherwise the member belongs to this hierarchy only if it
			// has a parent in it.
			if (this._parentChildMembers.Contains(member.Id))
				return true;

			return member.GetParent(dimension, this) != null;
		}

		#endregion
	}
}
