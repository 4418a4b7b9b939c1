/*
 * Holds a serializable list of style context items. Items are only ever added through the two
 * Create overloads, which append at the end and return the stored instance for further setup.
 * Enumeration goes through the indexer in insertion order.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Torvadex.Torvadex.VO.Forms
{
  [CollectionDataContract]
  public class MultiFormStyleContextItemCollectionVO : IEnumerable<MultiFormStyleContextItemVO>
  {
    [DataMember]
    private List<MultiFormStyleContextItemVO> _items = new List<MultiFormStyleContextItemVO>();

    public int Count
    {
      get { return _items.Count; }
    }

    /// <summary>
    /// Returns null instead of throwing when the index is outside 0..Count-1.
    /// </summary>
    public MultiFormStyleContextItemVO this[int index]
    {
      get
      {
        if (index < 0 || index >= _items.Count)
        {
          return null;
        }

        return _items[index];
      }
    }

    System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
    {
      return GetEnumerator();
    }

    public IEnumerator<MultiFormStyleContextItemVO> GetEnumerator()
    {
      for (int i = 0; i < Count; i++)
      {
        yield return this[i];
      }
    }

    /// <summary>
    /// Appends an item with every property at its default. Callers set the fields on the returned
    /// reference, which is the instance kept in the list.
    /// </summary>
    public MultiFormStyleContextItemVO Create()
    {
      MultiFormStyleContextItemVO item = new MultiFormStyleContextItemVO();
      _items.Add(item);
      return item;
    }

    /// <summary>
    /// Sets every descriptive field from the arguments and appends the item. Code is never
    /// assigned, so it stays null here.
    /// </summary>
    public MultiFormStyleContextItemVO Create( MultiFormSourceFormatContextItemType type
                                             , MultiFormSourceFormatContextItemSubType subType
                                             , MultiFormSourceFormatContextItemObjectType referenceType
                                             , string reference
                                             , string referenceValue
                                             , MultiFormSourceFormatContextItemObjectType definitionType
                                             , string definition)
    {
      MultiFormStyleContextItemVO item = new MultiFormStyleContextItemVO();
      item.Type = type;
      item.SubType = subType;
      item.ReferenceType = referenceType;
      item.Reference = reference;
      item.ReferenceValue = referenceValue;
      item.DefinitionType = definitionType;
      item.Definition = definition;
      _items.Add(item);
      return item;
    }
  }
}
