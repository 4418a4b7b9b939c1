using System;
using System.Collections.Generic;
using System.Linq;
using Torvadex.Torvadex.VO.Forms;

namespace Torvadex.Torvadex.VO.Administration {
  /// <summary>
  /// <para>Value object that represents the definition of the scope for a
  /// dimension member.</para>
  /// </summary>
  [Serializable()]
  public class ScopeMemberVO {

    private ScopeDimensionVO scopeDimension;

    private MemberVO member;

    private MemberRelationship relationShip;

    /// <summary>
    /// <para>The scope dimension this member belongs to.</para>
    /// </summary>
    public ScopeDimensionVO ScopeDimension {

      get {
        return this.scopeDimension;
      }

    }

    /// <summary>
    /// <para>The member this definition belongs to.</para>
    /// </summary>
    public MemberVO Member {
      get {
        return member;
      }
    }

    /// <summary>
    /// <para>The member relationShip with others dimension members.</para>
    /// </summary>
    public MemberRelationship RelationShip {

      get {
        return this.relationShip;
      }

    }

    /// <summary>
    /// Does not add itself to scopeDimension; ScopeDimensionVO.Add creates and registers entries.
    /// </summary>
    public ScopeMemberVO(ScopeDimensionVO scopeDimension, MemberVO member,
        MemberRelationship relationShip) {

      this.scopeDimension = scopeDimension;
      this.member = member;
      this.relationShip = relationShip;
    }

    /// <summary>
    /// The member is shared, not copied.
    /// </summary>
    public ScopeMemberVO Clone(ScopeDimensionVO parent) {

      return new ScopeMemberVO(parent, (MemberVO)this.Member, this.RelationShip);
    }

    /// <summary>
    /// <para>Returns the dimension members selected by the relationship
    /// of this scope member.</para>
    /// </summary>
    /// <param name="dimensionScopeContext">Relationships and members of the context,
    /// used when the relationship is a deny member.</param>
    /// <param name="excludeDenyMember">Members that are removed from the result.</param>
    /// <returns>The list of selected members.</returns>
    public List<MemberVO> GetMembers(List<Dictionary<MemberRelationship, MemberVO>> dimensionScopeContext = null, List<MemberVO> excludeDenyMember = null) {

      //Create the array where the selected data will be returned
      List<MemberVO> buffer = new List<MemberVO>();

      MemberVO temp = null;

      //Para evitar las validaciones de si el objeto es nulo creo objetos por defecto cuando es nulo
      excludeDenyMember = excludeDenyMember ?? new List<MemberVO>();
      dimensionScopeContext = dimensionScopeContext ?? new List<Dictionary<MemberRelationship, MemberVO>>();

      switch (this.relationShip) {

        case MemberRelationship.AllMembers:

          InsertAllMembers(buffer);
          break;

        case MemberRelationship.Ancestors:

          InsertAncestors(buffer, this.member);
          break;

        case MemberRelationship.AncestorsInc:

          buffer.Add(this.member);
          InsertAncestors(buffer, this.member);
          break;

        case MemberRelationship.Children:

          InsertChildren(buffer, this.member);
          break;

        case MemberRelationship.ChildrenInc:

          buffer.Add(this.member);
          InsertChildren(buffer, this.member);
          break;

        case MemberRelationship.DataMember:
          //Para la scopeMembers que son de tipo data debe copiar el member exacto, no un clone, para
          //evitar que no se puedan persistir los changes y el cubo se quede corrupto, ya que se debe corregir el LocalId
          buffer.Add((MemberVO)this.member);
          break;

        case MemberRelationship.Descendants:

          InsertMemberDescendents(buffer, this.member, false);
          break;

        case MemberRelationship.DescendantsInc:

          buffer.Add(this.member);
          InsertMemberDescendents(buffer, this.member, false);
          break;

        case MemberRelationship.DescendantsLeaves:

          InsertMemberDescendents(buffer, this.member, true);
          break;

        case MemberRelationship.Member:

          buffer.Add(this.member);
          break;

        case MemberRelationship.Parent:

          temp = (MemberVO)this.member.getParentMember();

          if (temp != null) {
            buffer.Add(temp);
          }

          break;

        case MemberRelationship.ParentInc:

          // A root member yields only itself here.
          temp = (MemberVO)this.member.getParentMember();

          if (temp != null) {
            buffer.Add(temp);
          }

          buffer.Add(this.member);
          break;

        case MemberRelationship.SameLevel:

          InsertSameLevel(buffer, this.member);
          break;

        case MemberRelationship.SameLevelInc:

          buffer.Add(this.member);
          InsertSameLevel(buffer, this.member);
          break;

        // With context, this entry's member is not used; each context pair adds a new scope entry
        // to the owning dimension and collects its members.
        case MemberRelationship.DenyMember:

          //Si no existe el scopeMember (Este scope member no trae info directa del formControlVO que contiene la lista de scope dimension, si no que
          //el "dimensionScopeContext" trae un diccionario (RelationShip - Member) por cada dimensión en donde relationship: Es la relacion que tiene el member en el formControlVO y member
          //es el miembro que le corresponde a akella dimensión
          if (dimensionScopeContext.Count > 0) {
            GetMembersBasedOnDimensionScopeContext(buffer, member, dimensionScopeContext, excludeDenyMember);
          }
          else {
            InsertAllMembers(buffer);
          }
          break;
      }

      // Removes the member found by Id, whichever object holds it.
      foreach (MemberVO excludeMember in excludeDenyMember) {
        MemberVO found = buffer.Find(r => r.Id == excludeMember.Id);
        if (found != null) {
          buffer.Remove(found);
        }
      }
      return buffer;
    }

    /// <summary>
    /// Each call permanently appends entries to ScopeDimension and clears its cache, so repeated
    /// calls grow the scope.
    /// </summary>
    private void GetMembersBasedOnDimensionScopeContext(List<MemberVO> buffer, MemberVO member, List<Dictionary<MemberRelationship, MemberVO>> dimensionScopeContext, List<MemberVO> excludeDenyMember) {

      //Lo que esta haciendo esta llamada es exactamente lo que vaya en el bloque contexto, por las relaciones que existen
      //de la dimension menor con la dimension mayor
      foreach (Dictionary<MemberRelationship, MemberVO> relationshipScopeMembers in dimensionScopeContext) {

        foreach (KeyValuePair<MemberRelationship, MemberVO> keyValue in relationshipScopeMembers) {

          MemberVO scopeMember = keyValue.Value;
          MemberRelationship memberRelationship = keyValue.Key;
          ScopeMemberVO localScopeMember = this.ScopeDimension.Add(scopeMember, memberRelationship);
          buffer.AddRange(localScopeMember.GetMembers(null, excludeDenyMember));
        }
      }
    }

    /// <summary>
    /// Order is depth first: each root, then all its descendants, before the next root.
    /// </summary>
    private void InsertAllMembers(List<MemberVO> buffer) {

      foreach (MemberVO dimensionMember in this.ScopeDimension.Dimension.Members) {

        buffer.Add(dimensionMember);

        InsertMemberDescendents(buffer, dimensionMember, false);
      }

    }

    /// <summary>
    /// Adds from the nearest parent up to the root; a root adds nothing.
    /// </summary>
    private void InsertAncestors(List<MemberVO> buffer, MemberVO member) {

      while ((member = (MemberVO)member.getParentMember()) != null) {
        buffer.Add(member);
      }

    }

    private void InsertChildren(List<MemberVO> buffer, MemberVO member) {

      foreach (MemberVO child in member.ChildMembers) {
        buffer.Add(child);
      }

    }

    /// <summary>
    /// With leaves true only childless members are added, but the recursion still visits every
    /// level.
    /// </summary>
    private void InsertMemberDescendents(List<MemberVO> buffer, MemberVO member,
        bool leaves) {

      foreach (MemberVO child in member.ChildMembers) {

        //Only copy if child doesn't have for children or if leaves is false
        if (!leaves || child.ChildMembers.Count == 0)
          buffer.Add(child);

        InsertMemberDescendents(buffer, child, leaves);
      }

    }

    /// <summary>
    /// Excludes the member itself by reference; for a root the siblings are the other root members.
    /// </summary>
    private void InsertSameLevel(List<MemberVO> buffer, MemberVO member) {

      MemberVO parent = member.getParentMember();

      if (parent != null) {
        foreach (MemberVO child in parent.ChildMembers) {

          if (!ReferenceEquals(child, member))
            buffer.Add(child);
        }
      }
      else {

        foreach (MemberVO dimensionMember in scopeDimension.Dimension.Members) {

          if (!ReferenceEquals(dimensionMember, member))
            buffer.Add(dimensionMember);
        }
      }
    }

  }
}
