/*
 * Represents a style with an optional code and parent code, a name, its contexts and its nested
 * styles. The constructor creates both collections empty, so a new style can be filled at once.
 */
using System.Runtime.Serialization;

namespace Torvadex.Torvadex.VO.Forms
{
  [DataContract]
  public class MultiFormStyleVO
  {
    [DataMember]
    public int? Code { get; set; }
    [DataMember]
    public int? ParentCode { get; set; }
    [DataMember]
    public string Name { get; set; }
    [DataMember]
    public MultiFormStyleContextCollectionVO Contexts { get; set; }
    [DataMember]
    public MultiFormStyleCollectionVO Styles { get; set; }

    public MultiFormStyleVO()
    {
      Contexts = new MultiFormStyleContextCollectionVO();
      Styles = new MultiFormStyleCollectionVO();
    }
  }
}
