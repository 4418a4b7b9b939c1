/*
 * Assigns the contents of a block tree to one cell, given by row and column, for a calculated
 * member. Block is the root of the tree, and Current is a cursor: Down moves it into the last
 * nested block and Up moves it to the parent, so builders add items at the cursor. Row, column,
 * tag, text and references are data members. Member, left side, block and cursor are marked
 * NonSerialized. Serialize writes "cell reference = block text".
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Text;

namespace Torvadex.Torvadex.VO.Administration
{
    [DataContract, System.Serializable()]
    public class FormulaSpecialCalculationExpressionVO
    {
        #region Attributes

        [DataMember]
        private int _row;
        [DataMember]
        private int _column;
        /// <summary>
        /// Object references stay out of binary serialization; only the position, tag, text and
        /// references are kept.
        /// </summary>
        [System.NonSerialized]
        private MemberCalculatedVO _memberCalculated;
        [System.NonSerialized]
        private FormulaSpecialItemVO _left;
        [System.NonSerialized]
        private FormulaSpecialBlockVO _block;
        [System.NonSerialized]
        private FormulaSpecialBlockVO _current;
        [DataMember]
        private string _tag;
        [DataMember]
        private string _text;
        [DataMember]
        private List<string> _references = new List<string>();

        #endregion

        #region Properties

        public int Row
        {
            get { return _row; }
        }

        public int Column
        {
            get { return _column; }
        }

        public MemberCalculatedVO MemberCalculated
        {
            get { return _memberCalculated; }
        }

        public FormulaSpecialItemVO Left
        {
            get { return _left; }
            set { _left = value; }
        }

        public FormulaSpecialBlockVO Block
        {
            get { return _block; }
            // Assigning a new root also moves the cursor back to it, so a stale cursor never
            // points into an old tree.
            set
            {
                _block = value;
                _current = _block;
            }
        }

        public FormulaSpecialBlockVO Current
        {
            get { return _current; }
            set { _current = value; }
        }

        public string Tag
        {
            get { return _tag; }
            set { _tag = value; }
        }

        public string Text
        {
            get { return _text; }
            set { _text = value; }
        }

        public List<string> References
        {
            get { return _references; }
            set { _references = value; }
        }

        #endregion

        #region Constructor

        public FormulaSpecialCalculationExpressionVO()
            : this(0, 0, null)
        {
        }

        /// <summary>
        /// A block is created only when a member is given. With a null member, Block and Current
        /// stay null until a Block is assigned, and Down, Up and Serialize need that block.
        /// </summary>
        public FormulaSpecialCalculationExpressionVO(int row, int column, MemberCalculatedVO memberCalculated)
        {
            _row = row;
            _column = column;
            _memberCalculated = memberCalculated;
            _block = memberCalculated != null ? new FormulaSpecialBlockVO() : null;
            _current = _block;
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Descends only when the last item in the current block is itself a block. For example,
        /// with items [x, block], the cursor moves into that block. With [block, x] or an empty
        /// block, the result is false and the cursor does not move.
        /// </summary>
        public bool Down()
        {
            if (this.Current.Count == 0)
            {
                return false;
            }

            var block = this.Current[this.Current.Count - 1] as FormulaSpecialBlockVO;
            if (block == null)
            {
                return false;
            }

            this.Current = block;
            return true;
        }

        /// <summary>
        /// Fails at the root, whose Parent is null, and leaves the cursor there.
        /// </summary>
        public bool Up()
        {
            if (this.Current.Parent == null)
            {
                return false;
            }

            this.Current = this.Current.Parent;
            return true;
        }

        /// <summary>
        /// Drops only the object references. Row, column, tag, text and references keep their
        /// values.
        /// </summary>
        public void Clear()
        {
            _memberCalculated = null;
            _left = null;
            _block = null;
            _current = null;
        }

        #endregion

        #region Serialize

        /// <summary>
        /// The left side is rebuilt from Row and Column in the requested reference type. The Left
        /// property is not used here.
        /// </summary>
        public string Serialize(FormulaSpecialItemReferenceType type)
        {
            var stringBuilder = new StringBuilder();

            var referenceLeft = new FormulaSpecialItemReferenceVO(null, this.Row, this.Column, type, false);
            stringBuilder.AppendFormat("{0} = {1}", referenceLeft.GetTextHighLevel(null), this.Block.GetTextHighLevel(null));

            return stringBuilder.ToString();
        }

        #endregion
    }
}
