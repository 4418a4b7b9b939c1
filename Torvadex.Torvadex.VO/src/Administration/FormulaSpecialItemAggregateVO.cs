using System;
using System.Text;

namespace Torvadex.Torvadex.VO.Administration
{
    /// <summary>
    /// Classe do Item Agregado
    /// </summary>
    [Serializable]
    public class FormulaSpecialItemAggregateVO : FormulaSpecialBlockVO
    {
        #region Fields
        /// <summary>
        /// Bloco agregado
        /// </summary>
        private FormulaSpecialBlockVO _block;
        /// <summary>
        /// Período usado na agregação
        /// </summary>
        private FormulaSpecialItemVO _period;
        /// <summary>
        /// Dimensão provedora dos dados para a ação
        /// </summary>
        private FormulaSpecialItemMemberVO _dimension;
        /// <summary>
        /// Atributo que engloba o tipo do atributo
        /// </summary>
        private FormulaSpecialItemConstantVO _typeRuntime;
        #endregion Fields

        #region Properties
        /// <summary>
        /// Bloco agregado
        /// </summary>
        public FormulaSpecialBlockVO Block
        {
            get
            {
                return _block;
            }
            set
            {
                // Each child-backed setter removes the old value before adding the new one, so
                // reassigning does not leave stale children.
                if (_block != null)
                    Remove(_block);
                _block = value;
                Add(value);
            }
        }
        /// <summary>
        /// Período usado na agregação
        /// </summary>
        public FormulaSpecialItemVO Period
        {
            get
            {
                return _period;
            }
            set
            {
                if (_period != null)
                    Remove(_period);
                _period = value;
                Add(value);
            }
        }
        /// <summary>
        /// Operação da agragação do atributo
        /// </summary>
        public FormulaSpecialItemAggregateType Type { get; set; }
        /// <summary>
        /// Operação do período do atributo 
        /// </summary>
        public FormulaSpecialItemAggregatePeriodType PeriodType { get; set; }
        /// <summary>
        /// Dimensão provedora dos dados para a ação
        /// </summary>
        public FormulaSpecialItemMemberVO Dimension
        {
            get
            {
                return _dimension;
            }
            set
            {
                if (_dimension != null)
                    Remove(_dimension);
                _dimension = value;
                Add(value);
            }
        }
        /// <summary>
        /// Atributo que engloba o tipo do atributo
        /// </summary>
        public FormulaSpecialItemConstantVO TypeRuntime
        {
            // TypeRuntime is not added to the child list, unlike the other properties.
            get
            {
                return _typeRuntime;
            }
            set
            {
                _typeRuntime = value;
            }
        }
        #endregion Properties

        #region Constructors
        /// <summary>
        /// Cria uma nova instância de FormulaSpecialItemAggregateVO
        /// </summary>
        /// <param name="parent">Campo pai na árvore</param>
        public FormulaSpecialItemAggregateVO(FormulaSpecialBlockVO parent)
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
            FormulaSpecialItemAggregateVO item = new FormulaSpecialItemAggregateVO(parent);
            item.Block = Block.Clone(parent) as FormulaSpecialBlockVO;
            item.Period = Period.Clone(parent);
            item.Type = Type;
            item.PeriodType = PeriodType;
            // Dimension is optional; Block and Period are cloned without a null check.
            if (Dimension != null)
                item.Dimension = Dimension.Clone(parent) as FormulaSpecialItemMemberVO;
            item.TypeRuntime = TypeRuntime;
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
            // The enums are written as their integer values, so those numbers are part of the text
            // contract. For example, "Aggregate((b),(p),2,1,[d],"t")"; the dimension and runtime
            // type are dropped when absent or empty.
            builder.AppendFormat("Aggregate(({0}),({1}),{2},{3}{4}{5})",
                Block.GetFormulaText(cube),
                Period.GetFormulaText(cube),
                (int)Type,
                (int)PeriodType,
                Dimension == null ? string.Empty : string.Format(",{0}", Dimension.GetFormulaText(cube)),
                TypeRuntime == null || string.IsNullOrEmpty(TypeRuntime.ConstantClean) ? string.Empty : string.Format(",{0}", ("\"" + TypeRuntime.ConstantClean + "\"")));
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
            builder.AppendFormat("Aggregate(({0}),({1}),{2},{3}{4}{5})",
                Block.GetTextHighLevel(cube),
                Period.GetTextHighLevel(cube),
                (int)Type,
                (int)PeriodType,
                Dimension == null ? string.Empty : string.Format(",{0}", Dimension.GetTextHighLevel(cube)),
                TypeRuntime == null || string.IsNullOrEmpty(TypeRuntime.ConstantClean) ? string.Empty : string.Format(",{0}", TypeRuntime.ConstantClean));
            return builder.ToString();
        }
        #endregion Members
    }
}
