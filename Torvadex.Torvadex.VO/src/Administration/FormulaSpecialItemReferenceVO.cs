/*
 * Holds a cell reference by row and column and prints it in one of three notations chosen by Type.
 * It is a leaf item rather than a block, so it has no children, and both text methods return the
 * same string.
 */
namespace Torvadex.Torvadex.VO.Administration
{
    using System;
    using System.Text;

    [Serializable]
    public class FormulaSpecialItemReferenceVO : FormulaSpecialItemVO
    {
        private int _row;
        public int Row
        {
            get { return _row; }
            set { _row = value; }
        }

        private int _column;
        public int Column
        {
            get { return _column; }
            set { _column = value; }
        }

        private FormulaSpecialItemReferenceType _type;
        public FormulaSpecialItemReferenceType Type
        {
            get { return _type; }
            set { _type = value; }
        }

        /// <summary>
        /// Only the Numeric notation reads this flag.
        /// </summary>
        private bool _isPercentage;
        public bool IsPercentage
        {
            get { return _isPercentage; }
            set { _isPercentage = value; }
        }

        public FormulaSpecialItemReferenceVO(FormulaSpecialBlockVO parent, int row, int column, FormulaSpecialItemReferenceType type, bool isPercentage)
            : base(parent)
        {
            _row = row;
            _column = column;
            _type = type;
            _isPercentage = isPercentage;
        }

        public override FormulaSpecialItemVO Clone(FormulaSpecialBlockVO parent)
        {
            // All four values are value types, so the copy shares nothing with this item except
            // that it is attached to the given parent.
            return new FormulaSpecialItemReferenceVO(parent, this.Row, this.Column, this.Type, this.IsPercentage);
        }

        public override string GetFormulaText(CubeVO cube)
        {
            // Delegates to GetTextHighLevel, so the two renderings never differ for a reference.
            return this.GetTextHighLevel(cube);
        }

        public override string GetTextHighLevel(CubeVO cube)
        {
            StringBuilder sb = new StringBuilder();

            // Any Type other than the three checked here leaves the builder empty, and an empty
            // string is returned.
            if (this.Type == FormulaSpecialItemReferenceType.Numeric)
            {
                // Example: row 2 and column 3 give " [2,3]". With IsPercentage the same cell
                // becomes "  ( [2,3] / 100 ) ".
                sb.AppendFormat(" {2}[{0},{1}]{3}", this.Row, this.Column, (this.IsPercentage ? " ( " : string.Empty), (this.IsPercentage ? " / 100 ) " : string.Empty));
            }
            else if (this.Type == FormulaSpecialItemReferenceType.ExcelA1)
            {
                // Row and Column are treated as zero-based here and shifted by one, so row 0 and
                // column 27 become " AB1 ".
                sb.AppendFormat(" {1}{0} ", (this.Row + 1), this.GetExcelColumnName(this.Column + 1));
            }
            else if (this.Type == FormulaSpecialItemReferenceType.ExcelR1C1)
            {
                // Row and Column go out unchanged, for example " R[2]C[3] ".
                sb.AppendFormat(" R[{0}]C[{1}] ", this.Row, this.Column);
            }

            return sb.ToString();
        }

        /// <summary>
        /// Converts a one-based column number to spreadsheet letters, where 1 is "A", 26 is "Z" and
        /// 27 is "AA". Zero or a negative number yields an empty string.
        /// </summary>
        private string GetExcelColumnName(int columnNumber)
        {
            int dividend = columnNumber;
            string columnName = String.Empty;
            int modulo;

            while (dividend > 0)
            {
                // Subtracting one first makes each digit run from 1 to 26 instead of 0 to 25.
                // Trace for 28: modulo 1 gives "B" and dividend becomes 1; then modulo 0 gives "A"
                // and dividend becomes 0, so the result is "AB".
                modulo = (dividend - 1) % 26;
                columnName = Convert.ToChar(65 + modulo).ToString() + columnName;
                dividend = (int)((dividend - modulo) / 26);
            }

            return columnName;
        }
    }
}
