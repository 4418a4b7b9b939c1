using System;
using System.Text;

namespace Torvadex.Torvadex.VO.Administration
{
    /// <summary>
    /// Classe do Item Absoluto
    /// </summary>
    [Serializable]
    public class FormulaSpecialItemAbsoluteVO : FormulaSpecialBlockVO
    {
        #region Fields
        /// <summary>
        /// Bloco absoluto
        /// </summary>
        private FormulaSpecialBlockVO _block;
        #endregion Fields

        #region Properties
        /// <summary>
        /// Bloco absoluto
        /// </summary>
        public FormulaSpecialBlockVO Block
        {
            get
            {
                return _block;
            }
            set
            {
                // The previous block is removed from the child list first, so the node keeps a
                // single child for Block when it is replaced.
                if (_block != null)
                    Remove(_block);
                _block = value;
                Add(value);
            }
        }
        #endregion Properties

        #region Constructors
        /// <summary>
        /// Cria uma nova instância de FormulaSpecialItemAbsoluteVO
        /// </summary>
        /// <param name="parent">Campo pai na árvore</param>
        public FormulaSpecialItemAbsoluteVO(FormulaSpecialBlockVO parent)
            : base(parent)
        {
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
            // The clone's block is cloned with the same parent passed in.
            return new FormulaSpecialItemAbsoluteVO(parent)
            {
                Block = Block.Clone(parent) as FormulaSpecialBlockVO
            };
        }
        /// <summary>
        /// Carrega o valor MDX do atributo
        /// </summary>
        /// <param name="cube">Cubo a ser usado na formula</param>
        /// <returns>MDX do atributo</returns>
        public override string GetFormulaText(CubeVO cube)
        {
            StringBuilder builder = new StringBuilder();
            // Double parentheses keep the inner expression grouped. For example, block "a - b"
            // gives "Abs((a - b))".
            builder.AppendFormat("Abs(({0}))", Block.GetFormulaText(cube));
            return builder.ToString();
        }
        /// <summary>
        /// Carrega o valor de alto nível do atributo
        /// </summary>
        /// <param name="cube">Cubo a ser usado na formula</param>
        /// <returns>Linha do atributo</returns>
        public override string GetTextHighLevel(CubeVO cube)
        {
            StringBuilder builder = new StringBuilder();
            builder.AppendFormat("Abs(({0}))", Block.GetTextHighLevel(cube));
            return builder.ToString();
        }
        #endregion Members
    }
}
