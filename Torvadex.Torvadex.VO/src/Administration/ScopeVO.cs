using Torvadex.Torvadex.VO.Forms;
using System;
using System.Collections.Generic;

namespace Torvadex.Torvadex.VO.Administration {
  /// <summary>
  /// <para>Value object that represents a cube explicit scope. That means
  /// that the scope can be applied to any cube.</para>
  /// </summary>
  [Serializable]
  public class ScopeVO : IEnumerable<ScopeDimensionVO> {

    /// <summary>
    /// Order is kept and used by the indexer and enumeration.
    /// </summary>
    private List<ScopeDimensionVO> scopeDimensions = new List<ScopeDimensionVO>();

    private bool executeInLeaves = false;

    /// <summary>
    /// <para>Scope dimensions count.</para>
    /// </summary>
    public int Count {

      get {
        return scopeDimensions.Count;
      }

    }

    public bool ExecuteInLeaves {
      get {
        return executeInLeaves;
      }

      set {
        executeInLeaves = value;
      }
    }

    /// <summary>
    /// <para>Returns the scopeDimension which is located in a given index.</para>
    /// </summary>
    /// <param name="index">Index of the scope dimension.</param>
    public ScopeDimensionVO this[int index]
    {
      get
      {
        return this.scopeDimensions[index];
      }
      set
      {
        this.scopeDimensions[index] = value;
      }

    }

    /// <summary>
    /// Enumeration re-reads Count each step, so removing during iteration can skip entries.
    /// </summary>
    System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() {
      return this.GetEnumerator();
    }

    public IEnumerator<ScopeDimensionVO> GetEnumerator() {

      for (int i= 0; i< this.Count; i++) {
        yield return this.scopeDimensions[i];
      }

    }

    /// <summary>
    /// Deep copies the scope dimensions; members are shared.
    /// </summary>
    public ScopeVO Clone() {

      ScopeVO clone = new ScopeVO();
      clone.ExecuteInLeaves = this.ExecuteInLeaves;

      foreach (ScopeDimensionVO scopeDimension in this) {
        clone.Add(scopeDimension.Clone(clone));
      }

      return clone;

    }

    /// <summary>
    /// Moves the scope dimension: it is taken out of its former scope first so it never belongs to
    /// two scopes.
    /// </summary>
    public void Add(ScopeDimensionVO scopeDimension) {

      if (scopeDimension.Scope != null) {
        scopeDimension.Scope.Remove(scopeDimension);
      }

      scopeDimension.Scope = this;
      scopeDimensions.Add(scopeDimension);

    }

    /// <summary>
    /// <para>Creates a new ScopeDimensionVO and adds it to
    /// the scope. Returns the scope dimension which was added.</para>
    /// </summary>
    /// <param name="dimension">The dimension of the new scope dimension.</param>
    /// <returns>The  newly created Scope dimension.</returns>
    public ScopeDimensionVO Add(DimensionVO dimension) {

      // A second scope dimension for the same dimension can be added; lookups return the first.
      ScopeDimensionVO newScopeDimension = new ScopeDimensionVO(this,
          dimension);

      scopeDimensions.Add(newScopeDimension);

      return newScopeDimension;
    }

    public bool Remove(ScopeDimensionVO scopeDimension) {
      return scopeDimensions.Remove(scopeDimension);
    }

    /// <summary>
    /// Returns false for an out-of-range index instead of throwing.
    /// </summary>
    public bool RemoveAt(int index) {

      if (index < 0 || index >= Count) {
        return false;
      }

      scopeDimensions.RemoveAt(index);

      return true;
    }

    /// <summary>
    /// Returns the scope dimension which is related to the dimension.
    /// </summary>
    /// <param name="dimension">Related dimension.</param>
    public ScopeDimensionVO GetScopeDimensionByDimension(DimensionVO dimension) {

      foreach (ScopeDimensionVO scopeDimension in this.scopeDimensions) {

        // Matches by reference; use GetScopeDimensionByDimensionId to match by Id.
        if (ReferenceEquals(scopeDimension.Dimension, dimension))
          return scopeDimension;
      }

      return null;
    }

    public ScopeDimensionVO GetScopeDimensionByDimensionId(string dimensionId) {

      foreach (ScopeDimensionVO scopeDimension in scopeDimensions) {

        if (scopeDimension.Dimension.getId() == dimensionId)
          return scopeDimension;
      }

      return null;
    }

    /// <summary>
    /// Returns true if the dimension is used in the scope. The dimension is used when
    /// there are at least one scope dimension member.
    /// </summary>
    public bool IsDimensionUsed(DimensionVO dimension) {

      // A scope dimension with no members counts as unused.
      ScopeDimensionVO scopeDimension = this.GetScopeDimensionByDimension(dimension);

      if (scopeDimension == null)
        return false;

      if (scopeDimension.HasMembers)
        return true;

      return false;
    }

  }
}
