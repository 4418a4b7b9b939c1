namespace Torvadex.Torvadex.VO.Forms
{
    using System.Runtime.Serialization;

    /// <summary>
    /// A value cell of a source of a multi-source workbook. AcceptChanges keeps the current value,
    /// and HasChanges tells whether the value differs from the one last accepted (a new cell has
    /// none accepted).
    /// </summary>
    [DataContract]
    public class MultiFormTableCellVO
    {
        [DataMember]
        public int SourceCode { get; set; }
        [DataMember]
        public int RowIndex { get; set; }
        [DataMember]
        public int ColumnIndex { get; set; }
        [DataMember]
        public MultiFormTableCellValueType ValueType { get; set; }
        [DataMember]
        public decimal? ValueDecimal { get; set; }
        [DataMember]
        public int Decimals { get; set; }
        [DataMember]
        public string ValueText { get; set; }
        [DataMember]
        public string ValueListCode { get; set; }
        [DataMember]
        public bool Editable { get; set; }
        [DataMember]
        private bool _accepted;
        [DataMember]
        private decimal? _acceptedDecimal;
        [DataMember]
        private string _acceptedText;
        [DataMember]
        private string _acceptedListCode;

        public void AcceptChanges()
        {
            _accepted = true;
            _acceptedDecimal = ValueDecimal;
            _acceptedText = ValueText;
            _acceptedListCode = ValueListCode;
        }

        public bool HasChanges()
        {
            return !_accepted || _acceptedDecimal != ValueDecimal || _acceptedText != ValueText || _acceptedListCode != ValueListCode;
        }
    }
}
