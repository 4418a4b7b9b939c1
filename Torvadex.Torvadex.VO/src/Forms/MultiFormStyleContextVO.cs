/*
 * Pairs a context code with its style items. The constructor starts Items as an empty collection.
 */
using System.Runtime.Serialization;

namespace Torvadex.Torvadex.VO.Forms
{
  [DataContract]
  public class MultiFormStyleContextVO
  {
    [DataMember]
    public string ContextCode { get; set; }
    [DataMember]
    public MultiFormStyleContextItemCollectionVO Items { get; set; }

    public MultiFormStyleContextVO()
    {
      Items = new MultiFormStyleContextItemCollectionVO();
    }
  }
}
