namespace Torvadex.Torvadex.VO.Forms
{
    using System.Runtime.Serialization;

    /// <summary>
    /// A multi-source workbook: its cells with their sources.
    /// </summary>
    [DataContract]
    public class MultiFormVO
    {
        public MultiFormVO()
        {
            Cells = new MultiFormCellCollectionVO();
        }

        [DataMember]
        public MultiFormCellCollectionVO Cells { get; set; }
    }
}
