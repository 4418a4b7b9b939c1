/*
 * Holds a serializable list of style contexts that are looked up by context code. Create always
 * appends a new context, even when one with that code already exists. In that case GetContext
 * returns the earliest entry.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Torvadex.Torvadex.VO.Forms
{
  [CollectionDataContract]
  public class MultiFormStyleContextCollectionVO : IEnumerable<MultiFormStyleContextVO>
  {
    [DataMember]
    private List<MultiFormStyleContextVO> _contexts = new List<MultiFormStyleContextVO>();

    public int Count
    {
      get { return _contexts.Count; }
    }

    /// <summary>
    /// Returns null instead of throwing when the index is outside 0..Count-1.
    /// </summary>
    public MultiFormStyleContextVO this[int index]
    {
      get
      {
        if (index < 0 || index >= _contexts.Count)
        {
          return null;
        }

        return _contexts[index];
      }
    }

    System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
    {
      return GetEnumerator();
    }

    public IEnumerator<MultiFormStyleContextVO> GetEnumerator()
    {
      for (int i = 0; i < Count; i++)
      {
        yield return this[i];
      }
    }

    /// <summary>
    /// The returned object is the same instance now held in the list, so setting its Items
    /// afterwards changes the stored context.
    /// </summary>
    public MultiFormStyleContextVO Create(string contextCode)
    {
      MultiFormStyleContextVO context = new MultiFormStyleContextVO();
      context.ContextCode = contextCode;
      _contexts.Add(context);
      return context;
    }

    /// <summary>
    /// Linear scan that returns the first context whose code matches, or null.
    /// </summary>
    public MultiFormStyleContextVO GetContext(string contextCode)
    {
      foreach (MultiFormStyleContextVO ctx in _contexts)
      {
        if (ctx.ContextCode == contextCode)
        {
          return ctx;
        }
      }

      return null;
    }
  }
}
