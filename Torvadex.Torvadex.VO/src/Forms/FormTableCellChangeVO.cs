/*
 * Records one change to a table cell: its row and column, a change type, a Value and ValueNew pair
 * held both as nullable decimals and as text, and the cell's coordinates as pairs of dimension id
 * and member id. The pairs live in two lists that the Add overloads keep in step. They are read
 * back by index through GetDimensionMember, or all at once as a dictionary through CreateContext.
 */
using System;
using System.Runtime.Serialization;
using Torvadex.Torvadex.Resources;
using System.Collections.Generic;

namespace Torvadex.Torvadex.VO.Forms
{
    [Serializable]
    [DataContract]
    public class FormTableCellChangeVO
    {
        /// <summary>
        /// A dimension id and the member id at the same index form one coordinate; only the Add
        /// methods append to both lists together.
        /// </summary>
        [DataMember]
        private List<String> _dimensionsID = new List<String>();
        [DataMember]
        private List<String> _membersID = new List<String>();
        /// <summary>
        /// Nullable, so a cell without a number holds null rather than zero.
        /// </summary>
        [DataMember]
        private Decimal? _value;
        [DataMember]
        private Decimal? _valueNew;
        [DataMember]
        private FormTableCellChangeType _changeType;
        [DataMember]
        private int _rowIndex;
        [DataMember]
        private int _columnIndex;
        [DataMember]
        private String _valueText;
        [DataMember]
        private String _valueTextNew;

        #region MembersID
        /// <summary>
        /// Only the member list is exposed. Its setter replaces that list alone and leaves the
        /// dimension list untouched, so a replacement must keep the same order and length for the
        /// pairs to stay aligned.
        /// </summary>
        public List<String> MembersID
        {
            get { return _membersID; }
            set { _membersID = value; }
        }
        #endregion
        #region Count
        /// <summary>
        /// Counts dimension entries, which equals the number of pairs only while the two lists stay
        /// aligned.
        /// </summary>
        public int Count
        {
            get { return _dimensionsID.Count; }
        }
        #endregion
        #region Value
        public Decimal? Value
        {
            get { return _value; }
            set { _value = value; }
        }
        #endregion
        #region ValueNew
        public Decimal? ValueNew
        {
            get { return _valueNew; }
            set { _valueNew = value; }
        }
        #endregion
        #region ChangeType
        public FormTableCellChangeType ChangeType
        {
            get { return _changeType; }
            set { _changeType = value; }
        }
        #endregion
        #region RowIndex
        public int RowIndex
        {
            get { return _rowIndex; }
            set { _rowIndex = value; }
        }
        #endregion
        #region ColumnIndex
        public int ColumnIndex
        {
            get { return _columnIndex; }
            set { _columnIndex = value; }
        }
        #endregion
        #region ValueText
        public String ValueText
        {
            get { return _valueText; }
            set { _valueText = value; }
        }
        #endregion
        #region ValueTextNew
        public String ValueTextNew
        {
            get { return _valueTextNew; }
            set { _valueTextNew = value; }
        }
        #endregion

        /// <summary>
        /// The two lists come from the field initializers, so a new change starts with no
        /// coordinates.
        /// </summary>
        public FormTableCellChangeVO()
        {

        }
        public void Add(String dimensionID, String memberID)
        {
            _dimensionsID.Add(dimensionID);
            _membersID.Add(memberID);
        }
        /// <summary>
        /// Appends both ranges as given; ranges of unequal length leave the two lists out of step.
        /// </summary>
        public void Add(List<String> dimensionsID, List<String> membersID)
        {
            _dimensionsID.AddRange(dimensionsID);
            _membersID.AddRange(membersID);
        }
        /// <summary>
        /// An index outside the lists throws ArgumentOutOfRangeException from the List indexer.
        /// </summary>
        public void GetDimensionMember(int index, out String dimensionID, out String memberID)
        {
            dimensionID = _dimensionsID[index];
            memberID = _membersID[index];
        }
        /// <summary>
        /// Maps each dimension id to its member id, so the pairs (Region, North) and (Product, P1)
        /// give {Region: North, Product: P1}. A repeated dimension id throws ArgumentException from
        /// Dictionary.Add. A change with no pairs gives an empty dictionary.
        /// </summary>
        public Dictionary<String, String> CreateContext()
        {
            Dictionary<String, String> context = new Dictionary<string, string>();
            for (int i = 0; i < _dimensionsID.Count; i++)
            {
                context.Add(_dimensionsID[i], _membersID[i]);
            }
            return context;
        }
    }
}
