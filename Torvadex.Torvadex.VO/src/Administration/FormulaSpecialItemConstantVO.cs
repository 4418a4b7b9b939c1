/*
 * Holds a literal string operand of a special formula and renders it in quoted form. ConstantClean
 * strips one leading and one trailing double quote, while GetFormulaText wraps an unquoted value
 * in quotes with a space on each side and passes a fully quoted one through unchanged.
 */
#region

using System;

#endregion

namespace Torvadex.Torvadex.VO.Administration
{
    [Serializable]
    public class FormulaSpecialItemConstantVO : FormulaSpecialItemVO
    {
        private string _constant;
        public string Constant
        {
            get { return _constant; }
            set { _constant = value; }
        }

        /// <summary>
        /// Removes at most one quote at each end: "abc" gives abc and "abc gives abc; a lone quote
        /// character becomes an empty string after the first step.
        /// </summary>
        public string ConstantClean
        {
            get
            {
                string result = Constant;
                if (result.StartsWith("\"")) result = result.Substring(1);
                if (result.EndsWith("\"")) result = result.Substring(0, result.Length - 1);
                return result;
            }
        }

        public FormulaSpecialItemConstantVO(FormulaSpecialBlockVO parent, string constant)
            : base(parent)
        {
            _constant = constant;
        }

        public override FormulaSpecialItemVO Clone(FormulaSpecialBlockVO parent)
        {
            return new FormulaSpecialItemConstantVO(parent, Constant);
        }

        public override string GetFormulaText(CubeVO cube)
        {
            // Both ends must carry a quote to pass through as is; anything else, such as abc,
            // comes back as  "abc"  with the padding spaces.
            if (Constant.StartsWith("\"") && Constant.EndsWith("\""))
                return Constant;

            return string.Format(" \"{0}\" ", Constant);
        }

        public override string GetTextHighLevel(CubeVO cube)
        {
            return GetFormulaText(cube);
        }
    }
}
