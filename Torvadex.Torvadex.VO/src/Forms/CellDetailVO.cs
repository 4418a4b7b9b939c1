/*
 * Holds what is known about one form cell: its dimension-member IDs, a free-text detail, a tree of
 * value details, an Excel formula and who last changed it. FlagDetail turns the presence of detail
 * text and of value details into a one-letter code. CalculateTotalValue folds the value-detail
 * tree into one number, applying each node's operator in list order and writing computed subtotals
 * back into the inner nodes.
 */
using Torvadex.Torvadex.VO.Workflow;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Torvadex.Torvadex.VO.Forms
{
    [Serializable, DataContract]
    public class CellDetailVO
    {
        /// <summary>
        /// Both lists start empty here so that FlagDetail and CalculateTotalValue can read Count
        /// and loop without a null check.
        /// </summary>
        public CellDetailVO()
        {
            this.IDs = new List<CellIDVO>();
            this.ValueDetails = new List<CellValueDetailVO>();
        }

        [DataMember]
        private List<CellIDVO> ids;

        public List<CellIDVO> IDs
        {
            get { return ids; }
            set { ids = value; }
        }

        [DataMember]
        private string detail;

        public string Detail
        {
            get { return detail; }
            set { detail = value; }
        }

        [DataMember]
        private List<CellValueDetailVO> valueDetails;

        public List<CellValueDetailVO> ValueDetails
        {
            get { return valueDetails; }
            set { valueDetails = value; }
        }

        [DataMember]
        private string excelFormula = string.Empty;

        public string ExcelFormula
        {
            get { return excelFormula; }
            set { excelFormula = value; }
        }

        private const string flagBoth = "B";
        private const string flagDetailOnly = "D";
        private const string flagValueOnly = "V";        

        public static String FlagBoth
        {
            get { return flagBoth; }
        }

        public static String FlagDetailOnly
        {
            get { return flagDetailOnly; }
        }

        public static String FlagValueOnly
        {
            get { return flagValueOnly; }
        }

        public String FlagDetail
        {
            get
            {
                // Returns "B" when Detail has text and ValueDetails has items, "V" when Detail is
                // null or empty and items exist, and "D" when Detail has text and the list is
                // empty; otherwise it returns an empty string, as for Detail "" with no items.
                return this.Detail != null && this.Detail.Length > 0 && this.ValueDetails.Count > 0 ? flagBoth :
                    (this.Detail == null || this.Detail.Length == 0) && this.ValueDetails.Count > 0 ? flagValueOnly :
                    this.Detail != null && this.Detail.Length > 0 && this.ValueDetails.Count == 0 ? flagDetailOnly : string.Empty;
            }
        }

        [ DataMember]
        private String _userLogin = string.Empty;
        public string UserLogin
        {
            get { return _userLogin; }
            set { _userLogin = value; }
        }

        [DataMember]
        private Nullable<DateTime> _dateUpdate;
        public Nullable<DateTime> DateUpdate
        {
            get { return _dateUpdate; }
            set { _dateUpdate = value; }
        }

        [DataMember]
        private string _detailType = String.Empty;
        public string DetailType
        {
            get { return _detailType; }
            set { _detailType = value; }
        }

        /// <summary>
        /// Starts from zero and applies each top-level child in order with its operator, so
        /// children +5, ×3, −2 give ((0+5)×3)−2 = 13; a child whose operator is none of the four
        /// arithmetic ones leaves the total as it is and its subtree is not visited.
        /// </summary>
        public decimal CalculateTotalValue()
        {
            decimal total = default(decimal);
            foreach (CellValueDetailVO child in ValueDetails)
            {
                char operatorType = child.OperatorType;
                if (operatorType == TaskRuleVO.getMathOperatorPlus())
                {
                    total += CalculateTotalValues(child);
                }
                else if (operatorType == TaskRuleVO.getMathOperatorMinus())
                {
                    total -= CalculateTotalValues(child);
                }
                else if (operatorType == TaskRuleVO.getMathOperatorMult())
                {
                    total *= CalculateTotalValues(child);
                }
                else if (operatorType == TaskRuleVO.getMathOperatorDiv())
                {
                    decimal totalDivisor = CalculateTotalValues(child);
                    // A zero divisor skips the division and keeps the running total, so no
                    // DivideByZeroException is raised.
                    if (totalDivisor != decimal.Zero) total /= totalDivisor;
                }
            }
            return total;
        }

        /// <summary>
        /// A leaf returns its stored Value. An inner node ignores its stored Value, resets it to
        /// zero, folds its children the same way CalculateTotalValue does and keeps the result, so
        /// after a call every visited inner node holds its subtotal. The node's own operator is not
        /// used here; the caller applies it.
        /// </summary>
        private decimal CalculateTotalValues(CellValueDetailVO cellValueDetail)
        {
            if (cellValueDetail.ChildrenValueDetail.Count == 0)
            {
                return cellValueDetail.Value;
            }
            else
            {
                cellValueDetail.Value = decimal.Zero;
                foreach (CellValueDetailVO child in cellValueDetail.ChildrenValueDetail)
                {
                    char operatorType = child.OperatorType;
                    if (operatorType == TaskRuleVO.getMathOperatorPlus())
                    {
                        cellValueDetail.Value += CalculateTotalValues(child);
                    }
                    else if (operatorType == TaskRuleVO.getMathOperatorMinus())
                    {
                        cellValueDetail.Value -= CalculateTotalValues(child);
                    }
                    else if (operatorType == TaskRuleVO.getMathOperatorMult())
                    {
                        cellValueDetail.Value *= CalculateTotalValues(child);
                    }
                    else if (operatorType == TaskRuleVO.getMathOperatorDiv())
                    {
                        decimal totalDivisor = CalculateTotalValues(child);
                        if (totalDivisor != decimal.Zero) cellValueDetail.Value /= totalDivisor;
                    }
                }
                return cellValueDetail.Value;
            }
        }
    }
}
