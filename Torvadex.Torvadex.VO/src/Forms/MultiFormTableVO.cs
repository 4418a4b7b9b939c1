namespace Torvadex.Torvadex.VO.Forms
{
    using System.Runtime.Serialization;

    /// <summary>
    /// The value cells of a multi-source workbook.
    /// </summary>
    [DataContract]
    public class MultiFormTableVO
    {
        public MultiFormTableVO()
        {
            Cells = new MultiFormTableCellCollectionVO();
        }

        [DataMember]
        public MultiFormTableCellCollectionVO Cells { get; set; }
    }
}
