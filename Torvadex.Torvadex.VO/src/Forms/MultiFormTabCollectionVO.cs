/*
 * Holds a serializable ordered list of tabs, with bounds-checked access, lookup of the active tab,
 * creation at an optional position, lookups by name or code, and removal. Add assigns each tab's
 * Code from the current count before inserting. Codes therefore follow the order in which tabs
 * were added, not their position in the list.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Torvadex.Torvadex.VO.Forms
{
  [DataContract]
  public class MultiFormTabCollectionVO : IEnumerable<MultiFormTabVO>
  {
    [DataMember]
    private List<MultiFormTabVO> _tabs = new List<MultiFormTabVO>();

    private List<MultiFormTabVO> Tabs
    {
      get { return _tabs; }
    }

    public int Count
    {
      get { return Tabs.Count; }
    }

    /// <summary>
    /// Returns the first tab flagged IsActive, or null if none is. Nothing in this collection
    /// limits how many tabs are active.
    /// </summary>
    public MultiFormTabVO Active
    {
      get
      {
        return _tabs.Find(t => t.IsActive);
      }
    }


    public MultiFormTabVO this[int index]
    {
      get
      {
        if (index < 0 || index >= _tabs.Count)
        {
          return null;
        }

        return _tabs[index];
      }
    }

    System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
    {
      return GetEnumerator();
    }

    public IEnumerator<MultiFormTabVO> GetEnumerator()
    {
      for (int i = 0; i < Count; i++)
      {
        yield return Tabs[i];
      }
    }

    /// <summary>
    /// Only an index below Count is inserted. Null or any larger value appends. With 3 tabs,
    /// index 2 inserts, while index 3 appends.
    /// </summary>
    public MultiFormTabVO Create(string name, int? index = null)
    {
      MultiFormTabVO tab = new MultiFormTabVO();
      tab.Name = name;

      // When index is null, the lifted comparison is false, so the tab is appended.
      Add(tab, index < Count ? index : null);

      return tab;
    }

    public void Add(MultiFormTabVO tab, int? index = null)
    {
      // Code is the count before adding, whatever the position. With three tabs, the new one gets
      // 3 even when inserted at 0. After a Remove the count shrinks, so a later tab can receive a
      // code an existing tab already has. FindByCode then returns whichever comes first in list
      // order.
      tab.Code = _tabs.Count;

      if (index != null)
      {
        _tabs.Insert((int)index, tab);
      }
      else
      {
        _tabs.Add(tab);
      }
    }

    /// <summary>
    /// Appends each tab in enumeration order, giving consecutive codes.
    /// </summary>
    public void AddRange(IEnumerable<MultiFormTabVO> tabs)
    {
      foreach (MultiFormTabVO tab in tabs)
      {
        Add(tab);
      }
    }

    public MultiFormTabVO FindByName(string name)
    {
      return _tabs.Find(t => t.Name == name);
    }

    public MultiFormTabVO FindByCode(int code)
    {
      return _tabs.Find(t => t.Code == code);
    }

    public bool Contains(MultiFormTabVO tab)
    {
      return _tabs.Find(t => t == tab) != null;
    }

    public void Remove(MultiFormTabVO tab)
    {
      _tabs.Remove(tab);
    }

    public int IndexOf(MultiFormTabVO tab)
    {
      return Tabs.IndexOf(tab);
    }

    public void Clear()
    {
      _tabs.Clear();
    }
  }
}
