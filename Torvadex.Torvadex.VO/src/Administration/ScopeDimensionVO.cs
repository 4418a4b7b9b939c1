using System;
using System.Collections.Generic;
using System.Linq;
using Torvadex.Torvadex.VO.Forms;

namespace Torvadex.Torvadex.VO.Administration {
  /// <summary>
  /// <para>Value object that represents the definition of the scope for
  /// a dimension. Includes the scope members.</para>
  /// </summary>
  [Serializable]
  public class ScopeDimensionVO {

    private ScopeVO scope;

    private DimensionVO dimension;

    /// <summary>
    /// Leaves-only mode is on for a member when either this flag or the owning scope's flag is set.
    /// </summary>
    private bool executeInLeaves = false;

    private List<ScopeMemberVO> scopeMembers = new List<ScopeMemberVO>();

    /// <summary>
    /// Cache of GetAllMembersInScope; not serialized, so it is rebuilt on first use after
    /// deserialisation.
    /// </summary>
    [NonSerialized]
    private List<MemberVO> _membersAllInScope;

    /// <summary>
    /// <para>The scope this definition belongs to.</para>
    /// </summary>
    public ScopeVO Scope {

      get {
        return scope;
      }
      set {
        this.scope = value;
      }

    }

    /// <summary>
    /// <para>The dimension this scope is related to.</para>
    /// </summary>
    public DimensionVO Dimension {

      get {
        return dimension;
      }
    }

    /// <summary>
    /// Combined with Scope.ExecuteInLeaves in CanUseMember; changing it does not clear the member
    /// cache.
    /// </summary>
    public bool ExecuteInLeaves {

      get {
        return executeInLeaves;
      }

      set {
        this.executeInLeaves = value;
      }

    }

    /// <summary>
    /// <para>Returns true if the scope definition has at least one member
    /// defined (no matter which relationship is used).</para>
    /// </summary>
    public bool HasMembers {

      get {
        return scopeMembers.Count > 0;
      }
    }

    /// <summary>
    /// <para>Returns true if the scope definition has only one member
    /// defined and the relationship is the same member, the data member
    /// or the parent member.</para>
    /// </summary>
    public bool HasOnlyOneMember {

      // True only for exactly one entry whose relationship is Member, DataMember or Parent; an
      // empty scope returns false.
      get {

        if (scopeMembers.Count != 1)
          return false;

        ScopeMemberVO scopeMember = scopeMembers[0];

        return (scopeMember.RelationShip == MemberRelationship.Member ||
            scopeMember.RelationShip == MemberRelationship.DataMember ||
            scopeMember.RelationShip == MemberRelationship.Parent);
      }
    }

    /// <summary>
    /// <para>Returns the scope members count.</para>
    /// </summary>
    public int Count {

      get {
        return scopeMembers.Count;
      }

    }

    /// <summary>
    /// <para>Returns one of the scope's members.</para>
    /// </summary>
    /// <param name="index">Scope member index.</param>
    /// <returns>Scope member.</returns>
    public ScopeMemberVO this[int index] {

      get {
        return this.scopeMembers[index];
      }
    }

    /// <summary>
    /// <para>Constructor that allows setting the scope, and the dimension
    /// this scope definition  is related to.</para>
    /// </summary>
    /// <param name="scope">The scope this definition belongs to.</param>
    /// <param name="dimension">The dimension this scope definition
    /// is related to.</param>
    public ScopeDimensionVO(ScopeVO scope, DimensionVO dimension) {
      // Goes through the setter but does not add this object to the scope's list; callers register
      // it themselves.
      this.Scope = scope;
      this.dimension = dimension;
    }

    /// <summary>
    /// Copies members by reference with their relationships into a new definition owned by parent;
    /// the member cache is not copied.
    /// </summary>
    public ScopeDimensionVO Clone(ScopeVO parent) {

      ScopeDimensionVO clone = new ScopeDimensionVO(parent, dimension);
      clone.ExecuteInLeaves = this.ExecuteInLeaves;

      foreach (ScopeMemberVO scopeMember in scopeMembers) {
        clone.Add(scopeMember.Member, scopeMember.RelationShip);
      }

      return clone;
    }

    /// <summary>
    /// Any change to the member list must clear the cache, or GetAllMembersInScope keeps returning
    /// the old result.
    /// </summary>
    public ScopeMemberVO Add(MemberVO member, MemberRelationship relationShip) {

      ScopeMemberVO scopeMember = new ScopeMemberVO(this, member, relationShip);
      scopeMembers.Add(scopeMember);
      this._membersAllInScope = null; //The cache must be reseted
      return scopeMember;
    }

    /// <summary>
    /// Duplicates are allowed in the list; they are removed only when members are resolved.
    /// </summary>
    public void Add(List<MemberVO> members, MemberRelationship relationShip) {

      foreach (MemberVO member in members) {
        ScopeMemberVO scopeMember = new ScopeMemberVO(this, member, relationShip);
        scopeMembers.Add(scopeMember);
      }

      this._membersAllInScope = null; //The cache must be reseted
    }

    /// <summary>
    /// Scope must be non-null here, since its flag is read first.
    /// </summary>
    private bool CanUseMember(MemberVO member) {

      //Must validate if the data must be calculated only on the leaves
      if (!Scope.ExecuteInLeaves && !ExecuteInLeaves)
        return true; //You can use it the member is not calculated just in the leaves

      //If the member has no children then it can be used
      return !member.HasChildren;
    }

    /// <summary>
    /// <para>Returns all members which are part of the scope.</para>
    /// </summary>
    /// <returns>List with all the members which are part of the scope.</returns>
    public List<MemberVO> GetAllMembersInScope() {
      // Cache is cleared only by Add; changing ExecuteInLeaves or the scope flag leaves a stale
      // result.
      if (this._membersAllInScope == null) {
        this._membersAllInScope = this.GetAllMembersInScopeInternal();
      }
      return this._membersAllInScope;
    }

    /// <summary>
    /// Keeps the first occurrence in scope-member order; e.g. Children of A plus Member of A's
    /// first child yields that child once.
    /// </summary>
    private List<MemberVO> GetAllMembersInScopeInternal() {
      List<MemberVO> buffer = new List<MemberVO>();

      //All members are not repear
      HashSet<string> hash = new HashSet<string>();

      //Agrega miembro o miembros de un scopeMember validando que no hayan repertidos y que cumpla
      //los requisitos de uso en la scopeDimension.
      foreach (ScopeMemberVO scopeMember in scopeMembers) {

        List<MemberVO> members = scopeMember.GetMembers();

        foreach (MemberVO member in members) {

          // A member skipped by CanUseMember is not added to the hash set, so a later occurrence
          // is checked again with the same outcome.
          if (hash.Contains(member.Id))
            continue;

          if (CanUseMember(member)) {
            buffer.Add(member);
            hash.Add(member.Id);
          }
        }
      }

      return buffer;
    }

    /// <summary>
    /// <para>Returns all the dimension members.</para>
    /// </summary>
    public List<MemberVO> GetAllMembers() {

      // Ignores the scope entries and walks the whole dimension.
      List<MemberVO> buffer = new List<MemberVO>();

      InsertAllMembers(buffer, dimension.Members);

      return buffer;

    }

    /// <summary>
    /// Adds every allowed member of one level before descending, so the result is ordered level by
    /// level within each branch.
    /// </summary>
    private void InsertAllMembers(List<MemberVO> buffer, List<MemberVO> members) {

      foreach (MemberVO member in members) {

        if (CanUseMember(member))
          buffer.Add(member);
      }

      foreach (MemberVO member in members) {

        InsertAllMembers(buffer, member.ChildMembers);
      }

    }
  }
}
