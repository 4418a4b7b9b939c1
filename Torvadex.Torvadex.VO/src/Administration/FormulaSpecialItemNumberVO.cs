/*
 * Wraps a constant decimal in a formula and renders it the same way for both text forms, using a
 * fixed en-US number format so the output does not depend on the current culture.
 */
using System;
using System.Globalization;

namespace Torvadex.Torvadex.VO.Administration
{
    [Serializable]
    public class FormulaSpecialItemNumberVO : FormulaSpecialItemVO
    {
        private decimal number;
        /// <summary>
        /// Shared by all instances; en-US gives a dot as the decimal separator, and the format
        /// string uses no group separators.
        /// </summary>
        private static CultureInfo _culture = new CultureInfo("en-US");
        private static NumberFormatInfo _numberFormatInfo = _culture.NumberFormat;
        public static IFormatProvider GetFormatProvider()
        {
            return _numberFormatInfo;
        }

        public decimal Number
        {
            get { return number; }
        }

        public FormulaSpecialItemNumberVO(FormulaSpecialBlockVO parent, decimal number)
            : base(parent)
        {
            this.number = number;
        }

        public override FormulaSpecialItemVO Clone(FormulaSpecialBlockVO parent)
        {
            return new FormulaSpecialItemNumberVO(parent, Number);
        }

        public override string GetFormulaText(CubeVO cube)
        {
            return GetTextHighLevel(cube);
        }

        public override string GetTextHighLevel(CubeVO cube)
        {
            // The format keeps at least one integer digit, shows up to 28 decimals, drops trailing
            // zeros and leaves out the point when nothing follows it. Example: 1234.50 gives "
            // 1234.5 " and 1 gives " 1 ", padded with spaces so the text can sit between
            // operators.
            return string.Format(" {0} ", Number.ToString("###0.############################", _numberFormatInfo));
        }
    }
}
