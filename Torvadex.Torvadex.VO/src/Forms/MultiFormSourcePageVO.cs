namespace Torvadex.Torvadex.VO.Forms
{
    using System.Runtime.Serialization;

    /// <summary>
    /// A page (or restriction) of a source: the cell whose context selects the member.
    /// </summary>
    [DataContract]
    public class MultiFormSourcePageVO
    {
        [DataMember]
        public string Code { get; set; }
        [DataMember]
        public string Name { get; set; }
        [DataMember]
        public MultiFormCellVO Cell { get; set; }
    }
}
