using System;
using System.Collections.Generic;
using System.Text;

namespace Torvadex.Torvadex.VO.Administration
{
    /// <summary>
    /// Classe do pedido de geração de cartesiano genérico
    /// </summary>
    [Serializable]
    public class FormulaSpecialItemCartesianVO : FormulaSpecialBlockVO, IFormulaSpecialBlockJoin
    {
        #region Fields
        /// <summary>
        /// Bloco de referência que vai gerar o cartesiano de acordo com as dimensões pedidas
        /// </summary>
        private FormulaSpecialBlockVO _block;
        /// <summary>
        /// Dimensões pedidas para o cartesiano
        /// </summary>
        private List<FormulaSpecialItemMemberVO> _dimensions;
        #endregion Fields

        #region Properties
        /// <summary>
        /// Bloco de referência que vai gerar o cartesiano de acordo com as dimensões pedidas
        /// </summary>
        public FormulaSpecialBlockVO Block
        {
            get
            {
                return _block;
            }
            set
            {
                // The old block is removed before adding the new one, so the node keeps a single
                // child for Block.
                if (_block != null)
                    Remove(_block);
                _block = value;
                Add(value);
            }
        }
        /// <summary>
        /// Dimensões pedidas para o cartesiano
        /// </summary>
        public List<FormulaSpecialItemMemberVO> Dimensions
        {
            get
            {
                return _dimensions;
            }
            set
            {
                // All previous dimensions leave the child list before the new ones join. The new
                // list must not be null, because it is enumerated.
                if (_dimensions != null)
                {
                    foreach (FormulaSpecialItemMemberVO dimensionRemove in _dimensions)
                        Remove(dimensionRemove);
                }
                _dimensions = value;
                foreach (FormulaSpecialItemMemberVO dimensionAdd in value)
                    Add(dimensionAdd);
            }
        }
        #endregion Properties

        #region Constructors
        /// <summary>
        /// Cria uma nova instância de FormulaSpecialItemCartesianVO
        /// </summary>
        /// <param name="parent">Campo pai na árvore</param>
        public FormulaSpecialItemCartesianVO(FormulaSpecialBlockVO parent)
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
            FormulaSpecialItemCartesianVO item = new FormulaSpecialItemCartesianVO(parent);
            item.Block = Block.Clone(parent) as FormulaSpecialBlockVO;
            List<FormulaSpecialItemMemberVO> dimensions = new List<FormulaSpecialItemMemberVO>();
            foreach (FormulaSpecialItemMemberVO dimension in Dimensions)
            {
                // Dimensions are cloned with the new cartesian item as parent, while Block is
                // cloned with the given parent.
                dimensions.Add(dimension.Clone(item) as FormulaSpecialItemMemberVO);
            }
            item.Dimensions = dimensions;
            return item;
        }
        /// <summary>
        /// Carrega o valor MDX do atributo
        /// </summary>
        /// <param name="cube">Cubo a ser usado na formula</param>
        /// <returns>MDX do atributo</returns>
        public override string GetFormulaText(CubeVO cube)
        {
            StringBuilder builder = new StringBuilder();
            // Block first, then each dimension in list order. For example, "Cartesian((b), [d1],
            // [d2])".
            builder.AppendFormat("Cartesian(({0})", Block.GetFormulaText(cube));
            foreach (FormulaSpecialItemMemberVO dimension in Dimensions)
                builder.AppendFormat(", {0}", dimension.GetFormulaText(cube));
            builder.Append(")");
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
            builder.AppendFormat("Cartesian(({0})", Block.GetTextHighLevel(cube));
            foreach (FormulaSpecialItemMemberVO dimension in Dimensions)
                builder.AppendFormat(", {0}", dimension.GetTextHighLevel(cube));
            builder.Append(")");
            return builder.ToString();
        }
        /// <summary>
        /// Verifica se um dos membros do item possui alguma ligação com a dimensão propriedade
        /// </summary>
        /// <param name="dimension">Dimensão propriedade</param>
        /// <returns>Verdadeiro se for necessário a dimensão para poder carregar o item</returns>
        bool IFormulaSpecialBlockJoin.MustUseDimension(DimensionVO dimension)
        {
            // True when any requested dimension member resolves an index for the given dimension,
            // meaning the item cannot load without it.
            foreach (FormulaSpecialItemMemberVO memberDimensionJoin in Dimensions)
            {
                if (memberDimensionJoin.GetDimensionIndex(dimension) != null)
                    return true;
            }
            return false;
        }
        #endregion Members
    }
}
