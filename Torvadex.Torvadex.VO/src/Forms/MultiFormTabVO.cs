namespace Torvadex.Torvadex.VO.Forms
{
    using System.Runtime.Serialization;

    /// <summary>
    /// A tab of a multi-source workbook; Code is given by MultiFormTabCollectionVO.Add.
    /// </summary>
    [DataContract]
    public class MultiFormTabVO
    {
        [DataMember]
        public int Code { get; set; }
        [DataMember]
        public string Name { get; set; }
        [DataMember]
        public bool IsActive { get; set; }
    }
}
