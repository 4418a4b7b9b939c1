/*
 * Represents a binary arithmetic operator in a formula. It maps between the five symbols + - * / ^
 * and the operator type, and both text forms write the symbol with a space on each side. The
 * reference type, Numeric by default, is stored and copied by Clone but not used in the text.
 */
using System;

namespace Torvadex.Torvadex.VO.Administration
{
    [Serializable]
    public class FormulaSpecialItemOperatorVO : FormulaSpecialItemVO
    {
        private FormulaSpecialItemOperatorType type;
        private FormulaSpecialItemReferenceType _referenceType;

        public FormulaSpecialItemOperatorType Type
        {
            get { return type; }
            set { type = value; }
        }

        public FormulaSpecialItemReferenceType ReferenceType
        {
            get { return _referenceType; }
            set { _referenceType = value; }
        }

        public FormulaSpecialItemOperatorVO(FormulaSpecialBlockVO parent, FormulaSpecialItemOperatorType type, FormulaSpecialItemReferenceType referenceType = FormulaSpecialItemReferenceType.Numeric)
            : base(parent)
        {
            Type = type;
            ReferenceType = referenceType;
        }

        public override FormulaSpecialItemVO Clone(FormulaSpecialBlockVO parent)
        {
            return new FormulaSpecialItemOperatorVO(parent, Type, ReferenceType);
        }

        /// <summary>
        /// Example: Plus gives " + ". Unknow, or any value without a case, gives an empty string,
        /// so the operator vanishes from the text.
        /// </summary>
        public override string GetFormulaText(CubeVO cube)
        {
            var sb = new System.Text.StringBuilder();
            switch (Type)
            {
                case FormulaSpecialItemOperatorType.Mult:
                    sb.AppendFormat(" {0} ", "*");
                    break;
                case FormulaSpecialItemOperatorType.Division:
                    sb.AppendFormat(" {0} ", "/");
                    break;
                case FormulaSpecialItemOperatorType.Plus:
                    sb.AppendFormat(" {0} ", "+");
                    break;
                case FormulaSpecialItemOperatorType.Minus:
                    sb.AppendFormat(" {0} ", "-");
                    break;
                case FormulaSpecialItemOperatorType.Power:
                    sb.AppendFormat(" {0} ", "^");
                    break;
                case FormulaSpecialItemOperatorType.Unknow:
                    break;
            }
            return sb.ToString();
        }

        public override string GetTextHighLevel(CubeVO cube)
        {
            return GetFormulaText(cube);
        }

        /// <summary>
        /// Exact, whole-string match on a single character; anything else, including a padded " + "
        /// or null, gives Unknow.
        /// </summary>
        public static FormulaSpecialItemOperatorType GetOperatorType(string op)
        {
            if (op == "+") return FormulaSpecialItemOperatorType.Plus;
            if (op == "-") return FormulaSpecialItemOperatorType.Minus;
            if (op == "*") return FormulaSpecialItemOperatorType.Mult;
            if (op == "/") return FormulaSpecialItemOperatorType.Division;
            if (op == "^") return FormulaSpecialItemOperatorType.Power;
            return FormulaSpecialItemOperatorType.Unknow;
        }
    }
}
