using System;
using System.Text;

namespace Torvadex.Torvadex.VO.Administration
{
    /// <summary>
    /// Item de comparação de condição Menor, Igual, Maior ou outros
    /// </summary>
    [Serializable]
    public class FormulaSpecialItemConditionalComparatorVO : FormulaSpecialItemVO
    {
        #region Fields
        /// <summary>
        /// Tipo do comparador condicional
        /// </summary>
        private FormulaSpecialItemConditionalComparatorType _comparatorType;
        /// <summary>
        /// Tipo de referência
        /// </summary>
        private FormulaSpecialItemReferenceType _referenceType;
        #endregion Fields

        #region Properties
        /// <summary>
        /// Tipo do comparador condicional
        /// </summary>
        public FormulaSpecialItemConditionalComparatorType ComparatorType
        {
            get
            {
                return _comparatorType;
            }
            set
            {
                _comparatorType = value;
            }
        }
        /// <summary>
        /// Tipo do comparador condicional
        /// </summary>
        public FormulaSpecialItemConditionalComparatorType ComparatorReverseType
        {
            get
            {
                // Computed from ComparatorType each time, never stored.
                return GetReverseConditionalComparatorType(ComparatorType);
            }
        }
        /// <summary>
        /// Tipo de referência
        /// </summary>
        public FormulaSpecialItemReferenceType ReferenceType
        {
            get
            {
                return _referenceType;
            }
            set
            {
                _referenceType = value;
            }
        }
        #endregion Properties

        #region Constructors
        /// <summary>
        /// Cria uma nova instância de FormulaSpecialItemConditionalComparatorVO
        /// </summary>
        /// <param name="parent">Campo pai na árvore</param>
        /// <param name="comparatorType">Tipo do comparador condicional</param>
        /// <param name="referenceType">Tipo de referência</param>
        public FormulaSpecialItemConditionalComparatorVO(FormulaSpecialBlockVO parent, FormulaSpecialItemConditionalComparatorType comparatorType, FormulaSpecialItemReferenceType referenceType = FormulaSpecialItemReferenceType.Numeric)
            : base(parent)
        {
            _comparatorType = comparatorType;
            ReferenceType = referenceType;
        }
        /// <summary>
        /// Cria uma nova instância de FormulaSpecialItemConditionalComparatorVO
        /// </summary>
        /// <param name="parent">Campo pai na árvore</param>
        /// <param name="comparator">Comparador condicional</param>
        /// <param name="referenceType">Tipo de referência</param>
        public FormulaSpecialItemConditionalComparatorVO(FormulaSpecialBlockVO parent, string comparator, FormulaSpecialItemReferenceType referenceType = FormulaSpecialItemReferenceType.Numeric)
            : base(parent)
        {
            // An unrecognised string leaves the comparator at the enum's default value.
            switch (comparator)
            {
                case "=": _comparatorType = FormulaSpecialItemConditionalComparatorType.Equal; break;
                case "!=": _comparatorType = FormulaSpecialItemConditionalComparatorType.Different; break;
                case "<": _comparatorType = FormulaSpecialItemConditionalComparatorType.LessThan; break;
                case "<=": _comparatorType = FormulaSpecialItemConditionalComparatorType.LessThanOrEqual; break;
                case ">": _comparatorType = FormulaSpecialItemConditionalComparatorType.GreaterThan; break;
                case ">=": _comparatorType = FormulaSpecialItemConditionalComparatorType.GreaterThanOrEqual; break;
            }
            ReferenceType = referenceType;
        }
        #endregion Constructors

        #region Members
        /// <summary>
        /// Clona a instância atual de FormulaSpecialItemVO
        /// </summary>
        /// <param name="parent">Container pai</param>
        /// <returns>O item clonado</returns>
        public override FormulaSpecialItemVO Clone(FormulaSpecialBlockVO parent)
        {
            return new FormulaSpecialItemConditionalComparatorVO(parent, ComparatorType, ReferenceType);
        }
        /// <summary>
        /// Carrega o texto da fórmula referente ao item
        /// </summary>
        /// <param name="cube">Cubo a ser usado na formula</param>
        /// <returns>Texto da fórmula</returns>
        public override string GetFormulaText(CubeVO cube)
        {
            StringBuilder builder = new StringBuilder();
            switch (ComparatorType)
            {
                case FormulaSpecialItemConditionalComparatorType.Equal:
                    // Each operator is padded with one space on each side, so it can be
                    // concatenated between operands.
                    builder.AppendFormat(" {0} ", "=");
                    break;
                case FormulaSpecialItemConditionalComparatorType.Different:
                    // Excel references write inequality as "<>"; every other reference type uses
                    // "!=".
                    if (ReferenceType == FormulaSpecialItemReferenceType.ExcelA1 || ReferenceType == FormulaSpecialItemReferenceType.ExcelR1C1)
                        builder.AppendFormat(" {0} ", "<>");
                    else
                        builder.AppendFormat(" {0} ", "!=");
                    break;
                case FormulaSpecialItemConditionalComparatorType.LessThan:
                    builder.AppendFormat(" {0} ", "<");
                    break;
                case FormulaSpecialItemConditionalComparatorType.LessThanOrEqual:
                    builder.AppendFormat(" {0} ", "<=");
                    break;
                case FormulaSpecialItemConditionalComparatorType.GreaterThan:
                    builder.AppendFormat(" {0} ", ">");
                    break;
                case FormulaSpecialItemConditionalComparatorType.GreaterThanOrEqual:
                    builder.AppendFormat(" {0} ", ">=");
                    break;
            }
            return builder.ToString();
        }
        /// <summary>
        /// Carrega o valor de alto nível do atributo
        /// </summary>
        /// <param name="cube">Cubo a ser usado na formula</param>
        /// <returns>Linha do atributo</returns>
        public override string GetTextHighLevel(CubeVO cube)
        {
            return GetFormulaText(cube);
        }
        /// <summary>
        /// Carrega o comparador condicional inverso ao informado
        /// </summary>
        /// <param name="comparatorType">Comparador a ser invertido</param>
        /// <returns>Comparador inverso</returns>
        public static FormulaSpecialItemConditionalComparatorType GetReverseConditionalComparatorType(FormulaSpecialItemConditionalComparatorType comparatorType)
        {
            // Returns the logical negation, not the mirror image: "<" becomes ">=" and ">" becomes
            // "<=". Values not covered by the switch fall back to Different.
            FormulaSpecialItemConditionalComparatorType output = FormulaSpecialItemConditionalComparatorType.Different;
            switch (comparatorType)
            {
                case FormulaSpecialItemConditionalComparatorType.Equal:
                    output = FormulaSpecialItemConditionalComparatorType.Different;
                    break;
                case FormulaSpecialItemConditionalComparatorType.Different:
                    output = FormulaSpecialItemConditionalComparatorType.Equal;
                    break;
                case FormulaSpecialItemConditionalComparatorType.LessThan:
                    output = FormulaSpecialItemConditionalComparatorType.GreaterThanOrEqual;
                    break;
                case FormulaSpecialItemConditionalComparatorType.LessThanOrEqual:
                    output = FormulaSpecialItemConditionalComparatorType.GreaterThan;
                    break;
                case FormulaSpecialItemConditionalComparatorType.GreaterThan:
                    output = FormulaSpecialItemConditionalComparatorType.LessThanOrEqual;
                    break;
                case FormulaSpecialItemConditionalComparatorType.GreaterThanOrEqual:
                    output = FormulaSpecialItemConditionalComparatorType.LessThan;
                    break;
            }
            return output;
        }
        #endregion Members
    }
}
