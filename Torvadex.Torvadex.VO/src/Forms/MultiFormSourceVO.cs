/*
 * Holds one form source as a serializable data contract: its tab, type, action, pages,
 * restrictions and insert, update and delete permissions. Visible is computed from the tab and has
 * no data member, so it is not serialized. The lookup methods report whether a context code is
 * used by a page cell or a restriction cell. For change detection, CreateStructure groups the
 * context codes of member and dimension-attribute cells by cell type. HasChangedStructure then
 * runs two passes: an order-insensitive comparison of every cell type except data-form rows, and
 * an in-order comparison of data-form rows only.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Torvadex.Torvadex.VO.Forms
{
  [DataContract]
  public class MultiFormSourceVO
  {
    [DataMember]
    public int Code { get; set; }
    [DataMember]
    public MultiFormTabVO Tab { get; set; }
    [DataMember]
    public MultiFormSourceType Type { get; set; }
    [DataMember]
    public int? ReferenceCode { get; set; }
    [DataMember]
    public MultiFormSourceActionType ActionType { get; set; }
    [DataMember]
    public int? ActionCode { get; set; }
    [DataMember]
    public string Name { get; set; }
    [DataMember]
    public int ApplicationCode { get; set; }
    [DataMember]
    public MultiFormSourcePageCollectionVO Pages { get; set; }
    [DataMember]
    public MultiFormSourceRestrictionCollectionVO Restrictions { get; set; }
    [DataMember]
    public bool CanInsert { get; set; }
    [DataMember]
    public bool CanUpdate { get; set; }
    [DataMember]
    public bool CanDelete { get; set; }
    /// <summary>
    /// Returns false when no tab is assigned. Otherwise it mirrors the tab's IsActive flag.
    /// </summary>
    public bool Visible { get { return Tab == null ? false : Tab.IsActive; } }
    [DataMember]
    public bool HasAdHocChanges { get; set; }
    [DataMember]
    public bool DisableProcessOnChangePages { get; set; }

    /// <summary>
    /// Starts both collections empty, so the Find calls in the lookup methods work on a newly built
    /// instance.
    /// </summary>
    public MultiFormSourceVO()
    {
      Pages = new MultiFormSourcePageCollectionVO();
      Restrictions = new MultiFormSourceRestrictionCollectionVO();
    }

    /// <summary>
    /// Pages are searched before restrictions. Cells with a null Cell or Context are skipped
    /// instead of throwing. Context codes are compared with ordinary string equality.
    /// </summary>
    public bool HasContextInPageOrRestrictions(string dimensionId)
    {
      if (Pages.Find(c => c.Cell != null && c.Cell.Context != null && c.Cell.Context.ContextCode == dimensionId) != null)
      {
        return true;
      }
      if (Restrictions.Find(c => c.Cell != null && c.Cell.Context != null && c.Cell.Context.ContextCode == dimensionId) != null)
      {
        return true;
      }
      return false;
    }

    /// <summary>
    /// indexOf stays -1 when the method returns false. Otherwise it is the position Pages.IndexOf
    /// reports for the first matching page.
    /// </summary>
    public bool HasContextInPage(string dimensionId, out int indexOf)
    {
      indexOf = -1;

      var page = Pages.Find(c => c.Cell != null && c.Cell.Context != null && c.Cell.Context.ContextCode == dimensionId);

      if (page != null)
      {
        indexOf = Pages.IndexOf(page);
        return true;
      }

      return false;
    }

    /// <summary>
    /// The || short-circuits, so the row-order pass runs only when the general pass finds no
    /// change. As a result, reordering the rows of a DataForm source counts as a change, while
    /// reordering contexts on other axes does not.
    /// </summary>
    public bool HasChangedStructure(MultiFormVO multiForm, MultiFormVO multiFormBefore, MultiFormSourceVO sourceBefore)
    {
      return
        HasChangedStructureGeneral(multiForm, multiFormBefore, sourceBefore) ||
        HasChangedStructureDataFormRowsOrder(multiForm, multiFormBefore, sourceBefore)
        ;
    }

    private bool HasChangedStructureGeneral(MultiFormVO multiForm, MultiFormVO multiFormBefore, MultiFormSourceVO sourceBefore)
    {
      var structure = CreateStructure(multiForm, this);
      var structureBefore = CreateStructure(multiFormBefore, sourceBefore);
      return !IsEqualStructure(structure, structureBefore);
    }

    private bool HasChangedStructureDataFormRowsOrder(MultiFormVO multiForm, MultiFormVO multiFormBefore, MultiFormSourceVO sourceBefore)
    {
      var structures = CreateStructure(multiForm, this, true);
      var structureBefore = CreateStructure(multiFormBefore, sourceBefore, true);
      return !IsEqualStructureSameIndex(structures, structureBefore);
    }

    /// <summary>
    /// Cells come from multiForm.Cells.GetCells(source), and only member or dimension-attribute
    /// contexts are kept. Each type's list holds distinct codes in first-seen order. For example,
    /// Row cells with contexts A, B, A give Row: [A, B]. When onlyDataFormRows is true and the
    /// source is not a DataForm, the result is empty.
    /// </summary>
    public Dictionary<MultiFormCellType, List<string>> CreateStructure(MultiFormVO multiForm, MultiFormSourceVO source, bool onlyDataFormRows = false)
    {
      var cells = multiForm.Cells.GetCells(source);

      var structure = new Dictionary<MultiFormCellType, List<string>>();

      foreach (MultiFormCellVO cell in cells)
      {
        if (cell.Context.IsContextMember() || cell.Context.IsContextDimensionAttribute())
        {
          // The general pass leaves DataForm rows out, because their order is compared in the
          // second pass.
          if (!onlyDataFormRows && source.Type == MultiFormSourceType.DataForm && cell.Type == MultiFormCellType.Row)
          {
            continue;
          }

          // The row-order pass keeps only Row cells of a DataForm source.
          if (onlyDataFormRows && (source.Type != MultiFormSourceType.DataForm || cell.Type != MultiFormCellType.Row))
          {
            continue;
          }

          if (!structure.ContainsKey(cell.Type))
          {
            structure.Add(cell.Type, new List<string>());
          }

          List<string> contexts = structure[cell.Type];

          // Only the first occurrence of a code is stored. This keeps positions stable for
          // IsEqualStructureSameIndex and keeps lists duplicate-free for IsEqualStructure.
          if (!contexts.Contains(cell.Context.ContextCode))
          {
            contexts.Add(cell.Context.ContextCode);
          }
        }
      }

      return structure;
    }

    /// <summary>
    /// Order-insensitive. Type keys must match, and each type's lists must have the same length
    /// with every current context in the earlier list.
    /// </summary>
    public bool IsEqualStructure(Dictionary<MultiFormCellType, List<string>> structure, Dictionary<MultiFormCellType, List<string>> structureBefore)
    {
      if (structure.Count != structureBefore.Count)
      {
        return false;
      }

      foreach (var structureContexts in structure)
      {
        if (!structureBefore.ContainsKey(structureContexts.Key))
        {
          return false;
        }

        List<string> _contexts = structureBefore[structureContexts.Key];

        // The lists from CreateStructure hold no duplicates, so equal length plus containment
        // means they hold the same set. For example, [A, B] matches [B, A], but [A, B] against [A,
        // C] fails on B.
        if (structureContexts.Value.Count != _contexts.Count)
        {
          return false;
        }

        foreach (var context in structureContexts.Value)
        {
          if (!_contexts.Contains(context))
          {
            return false;
          }
        }
      }

      return true;
    }

    /// <summary>
    /// Needs the same type keys and, for each type, the same codes at the same positions. For
    /// example, [A, B] against [B, A] fails at index 0.
    /// </summary>
    public bool IsEqualStructureSameIndex(Dictionary<MultiFormCellType, List<string>> structure, Dictionary<MultiFormCellType, List<string>> structureBefore)
    {
      if (structure.Count != structureBefore.Count)
      {
        return false;
      }

      foreach (var key in structure)
      {
        if (!structureBefore.ContainsKey(key.Key))
        {
          return false;
        }

        var contexts = key.Value;
        var contextsBefore = structureBefore[key.Key];

        if (contexts.Count != contextsBefore.Count)
        {
          return false;
        }

        for (int index = 0; index < contexts.Count; index++)
        {
          if (contexts[index] != contextsBefore[index])
          {
            return false;
          }
        }
      }

      return true;
    }
  }
}
