/*
 * Holds a serializable list of styles with a count, a bounds-checked indexer, enumeration,
 * appending, and lookup by code or name. Out-of-range indexes and failed lookups return null
 * instead of throwing.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Torvadex.Torvadex.VO.Forms
{
  [CollectionDataContract]
  public class MultiFormStyleCollectionVO : IEnumerable<MultiFormStyleVO>
  {
    /// <summary>
    /// The list is the only serialized member, and nothing here removes from it.
    /// </summary>
    [DataMember]
    private List<MultiFormStyleVO> _styles = new List<MultiFormStyleVO>();

    public int Count
    {
      get { return _styles.Count; }
    }

    public MultiFormStyleVO this[int index]
    {
      get
      {
        if (index < 0 || index >= _styles.Count)
        {
          return null;
        }

        return _styles[index];
      }
    }

    System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
    {
      return GetEnumerator();
    }

    public IEnumerator<MultiFormStyleVO> GetEnumerator()
    {
      for (int i = 0; i < Count; i++)
      {
        yield return this[i];
      }
    }

    /// <summary>
    /// Scans in list order and returns the first match. A later style with the same code is never
    /// returned.
    /// </summary>
    public MultiFormStyleVO GetStyleByCode(int code)
    {
      foreach (MultiFormStyleVO style in this)
      {
        if (style.Code == code)
        {
          return style;
        }
      }

      return null;
    }

    /// <summary>
    /// Names are compared with ordinary string equality, and the first match wins.
    /// </summary>
    public MultiFormStyleVO GetStyleByName(string name)
    {
      foreach (MultiFormStyleVO style in this)
      {
        if (style.Name == name)
        {
          return style;
        }
      }

      return null;
    }

    public void Add(MultiFormStyleVO style)
    {
      _styles.Add(style);
    }

    /// <summary>
    /// Appends each style in enumeration order through Add.
    /// </summary>
    public void AddRange(IEnumerable<MultiFormStyleVO> styles)
    {
      foreach (MultiFormStyleVO style in styles)
      {
        Add(style);
      }
    }
  }
}
