/*
 * Describes one entry of a style context: a type and subtype, a reference with its object type and
 * value, and a definition with its own object type. Code is nullable, and the collection's Create
 * overloads leave it unset.
 */
using System.Runtime.Serialization;

namespace Torvadex.Torvadex.VO.Forms
{
  [DataContract]
  public class MultiFormStyleContextItemVO
  {
    [DataMember]
    public int? Code { get; set; }
    [DataMember]
    public MultiFormSourceFormatContextItemType Type { get; set; }
    [DataMember]
    public MultiFormSourceFormatContextItemSubType SubType { get; set; }
    [DataMember]
    public MultiFormSourceFormatContextItemObjectType ReferenceType { get; set; }
    [DataMember]
    public string Reference { get; set; }
    [DataMember]
    public string ReferenceValue { get; set; }
    [DataMember]
    public MultiFormSourceFormatContextItemObjectType DefinitionType { get; set; }
    [DataMember]
    public string Definition { get; set; }
  }
}
