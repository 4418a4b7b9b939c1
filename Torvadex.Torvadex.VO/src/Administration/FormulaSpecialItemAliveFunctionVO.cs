using System;
using System.Text;

namespace Torvadex.Torvadex.VO.Administration
{
    /// <summary>
    /// Função Inteligente
    /// </summary>
    [Serializable]
    public class FormulaSpecialItemAliveFunctionVO : FormulaSpecialBlockVO
    {
        #region Fields
        /// <summary>
        /// Tipo da função inteligente
        /// </summary>
        private FormulaSpecialItemAliveFunctionType _type;
        /// <summary>
        /// Tipo de referência
        /// </summary>
        private FormulaSpecialItemReferenceType _referenceType;
        #endregion Fields

        #region Properties
        /// <summary>
        /// Tipo da função inteligente
        /// </summary>
        public FormulaSpecialItemAliveFunctionType Type
        {
            get
            {
                return _type;
            }
            set
            {
                _type = value;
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
        /// Constrói uma instância de FormulaSpecialItemAliveFunctionVO
        /// </summary>
        /// <param name="parent">Campo pai na árvore</param>
        /// <param name="type">Tipo da função inteligente</param>
        /// <param name="referenceType">Tipo de referência</param>
        public FormulaSpecialItemAliveFunctionVO(FormulaSpecialBlockVO parent, FormulaSpecialItemAliveFunctionType type, FormulaSpecialItemReferenceType referenceType)
            : base(parent)
        {
            Type = type;
            ReferenceType = referenceType;
        }
        #endregion Constructors

        #region Members
        /// <summary>
        /// Clona o atributo atual
        /// </summary>
        /// <param name="parent">Campo pai na árvore</param>
        /// <returns>Item clonado</returns>
        public override FormulaSpecialItemVO Clone(FormulaSpecialBlockVO parent)
        {
            FormulaSpecialItemAliveFunctionVO item = new FormulaSpecialItemAliveFunctionVO(parent, Type, ReferenceType);
            // Children are cloned with the new item as their parent.
            foreach (FormulaSpecialItemVO child in this)
            {
                item.Add(child.Clone(item));
            }
            return item;
        }
        /// <summary>
        /// Carrega o valor MDX da função inteligente
        /// </summary>
        /// <param name="cube">Cubo a ser usado na formula</param>
        /// <returns>MDX da função inteligente</returns>
        public override string GetFormulaText(CubeVO cube)
        {
            // The MDX text is identical to the high-level text.
            return GetTextHighLevel(cube);
        }
        /// <summary>
        /// Carrega o valor de alto nível da função inteligente
        /// </summary>
        /// <param name="cube">Cubo a ser usado na formula</param>
        /// <returns>Linha do da função inteligente</returns>
        public override string GetTextHighLevel(CubeVO cube)
        {
            if (ReferenceType == FormulaSpecialItemReferenceType.Numeric)
                return GetTextHighLevelNumeric(cube);
            else if (ReferenceType == FormulaSpecialItemReferenceType.ExcelA1 || ReferenceType == FormulaSpecialItemReferenceType.ExcelR1C1)
                return GetTextHighLevelExcel(cube);
            // Reference types other than Numeric, ExcelA1 and ExcelR1C1 produce an empty string.
            return string.Empty;
        }
        /// <summary>
        /// Carrega o valor de alto nível da função inteligente
        /// </summary>
        /// <param name="cube">Cubo a ser usado na formula</param>
        /// <returns>Linha do da função inteligente</returns>
        private string GetTextHighLevelNumeric(CubeVO cube)
        {
            StringBuilder builder = new StringBuilder();
            // Uses the enum's integer value with no separators between arguments. For example,
            // type 3 with children a, b gives "f_3( ( a )  ( b ) )".
            builder.AppendFormat("f_{0}(", (int)Type);
            foreach (FormulaSpecialItemVO child in this)
            {
                builder.AppendFormat(" ( {0} ) ", child.GetTextHighLevel(cube));
            }
            builder.Append(")");
            return builder.ToString();
        }
        /// <summary>
        /// Carrega o valor de alto nível da função inteligente
        /// </summary>
        /// <param name="cube">Cubo a ser usado na formula</param>
        /// <returns>Linha do da função inteligente</returns>
        private string GetTextHighLevelExcel(CubeVO cube)
        {
            if (Type == FormulaSpecialItemAliveFunctionType.IIF)
                return GetTextHighLevelExcelIIF(cube);
            else
                return GetTextHighLevelExcelCustom(cube);
        }
        /// <summary>
        /// Carrega o valor de alto nível da função IIF
        /// </summary>
        /// <param name="cube">Cubo a ser usado na formula</param>
        /// <returns>Linha do da função inteligente</returns>
        private string GetTextHighLevelExcelIIF(CubeVO cube)
        {
            StringBuilder builder = new StringBuilder();
            // Needs at least two children. A missing false branch becomes "(0)", giving
            // "IF((c);(t);(0))". Excel text separates arguments with ';'.
            builder.AppendFormat("IF(({0})", this[0].GetTextHighLevel(cube));
            builder.AppendFormat(";({0})", this[1].GetTextHighLevel(cube));
            if (Count > 2)
                builder.AppendFormat(";({0})", this[2].GetTextHighLevel(cube));
            else
                builder.Append(";(0)");
            builder.AppendFormat(")");
            return builder.ToString();
        }
        /// <summary>
        /// Carrega o valor de alto nível da função
        /// </summary>
        /// <param name="cube">Cubo a ser usado na formula</param>
        /// <returns>Linha do da função inteligente</returns>
        private string GetTextHighLevelExcelCustom(CubeVO cube)
        {
            StringBuilder builder = new StringBuilder();
            // The enum member name is the function name, so renaming a member changes the
            // generated text.
            builder.AppendFormat("{0}(", Type.ToString());
            for (int i = 0; i < Count; i++)
            {
                if (i > 0)
                    builder.Append(";");
                builder.AppendFormat("({0})", this[i].GetTextHighLevel(cube));
            }
            builder.Append(")");
            return builder.ToString();
        }
        #endregion Members
    }
}
