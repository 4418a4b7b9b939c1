/*
 * Models an inline conditional as a block that holds a condition, a true branch and an optional
 * false branch, and renders it as an IIF expression. Each branch is kept both in its own field and
 * among the block's children, and the three property setters keep the two in step. The Add
 * override fills the slots in order as items arrive: condition first, then true, then false. Clone
 * builds the copy through the same setters. The two text methods emit an IIF with two or three
 * arguments, depending on whether a false branch exists.
 */
using System;
using System.Linq;
using System.Text;

namespace Torvadex.Torvadex.VO.Administration
{
    /// <summary>
    /// Item de condição inline Se
    /// </summary>
    [Serializable]
    public class FormulaSpecialItemConditionalInlineVO : FormulaSpecialBlockVO
    {
        #region Fields
        /// <summary>
        /// Declaração condicional
        /// </summary>
        private FormulaSpecialBlockVO _conditionalStatement;
        /// <summary>
        /// Declaração verdadeira
        /// </summary>
        private FormulaSpecialBlockVO _trueStatement;
        /// <summary>
        /// Declaração falsa
        /// </summary>
        private FormulaSpecialBlockVO _falseStatement;
        #endregion Fields

        #region Properties
        /// <summary>
        /// Declaração condicional
        /// </summary>
        public FormulaSpecialBlockVO ConditionalStatement
        {
            get
            {
                return _conditionalStatement;
            }
            set
            {
                // Replacing a statement first detaches the previous one from the children, so the
                // block does not keep the old branch next to the new one.
                if (_conditionalStatement != null)
                    Remove(_conditionalStatement);
                _conditionalStatement = value;
                // This calls base.Add rather than Add, because the overridden Add would route the
                // value into the next empty slot instead of this one; the Contains check stops the
                // same block from being listed twice.
                if (!this.Contains(value))
                    base.Add(value);
            }
        }
        /// <summary>
        /// Declaração verdadeira
        /// </summary>
        public FormulaSpecialBlockVO TrueStatement
        {
            get
            {
                return _trueStatement;
            }
            set
            {
                if (_trueStatement != null)
                    Remove(_trueStatement);
                _trueStatement = value;
                if (!this.Contains(value))
                    base.Add(value);
            }
        }
        /// <summary>
        /// Declaração falsa
        /// </summary>
        public FormulaSpecialBlockVO FalseStatement
        {
            get
            {
                return _falseStatement;
            }
            set
            {
                if (_falseStatement != null)
                    Remove(_falseStatement);
                _falseStatement = value;
                if (!this.Contains(value))
                    base.Add(value);
            }
        }
        #endregion Properties

        #region Constructors
        /// <summary>
        /// Cria uma instância de FormulaSpecialItemConditionalInlineVO
        /// </summary>
        /// <param name="parent">Container pai</param>
        public FormulaSpecialItemConditionalInlineVO(FormulaSpecialBlockVO parent)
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
            FormulaSpecialItemConditionalInlineVO item = new FormulaSpecialItemConditionalInlineVO(parent);
            // The clones are assigned through the setters, which also attach them as children of
            // the new item.
            item.ConditionalStatement = ConditionalStatement.Clone(parent) as FormulaSpecialBlockVO;
            item.TrueStatement = TrueStatement.Clone(parent) as FormulaSpecialBlockVO;
            // The false branch is optional, so a missing one stays null in the copy instead of
            // being cloned.
            if (FalseStatement != null)
                item.FalseStatement = FalseStatement.Clone(parent) as FormulaSpecialBlockVO;
            return item;
        }
        /// <summary>
        /// Items fill the slots in arrival order: the first is taken as a block and becomes the
        /// condition, the second is wrapped in a new block that becomes the true branch, and the
        /// third is wrapped the same way as the false branch.
        /// </summary>
        public override void Add(FormulaSpecialItemVO item)
        {
            if (ConditionalStatement == null)
                ConditionalStatement = item as FormulaSpecialBlockVO;
            else if (TrueStatement == null)
            {
                TrueStatement = new FormulaSpecialBlockVO(this);
                TrueStatement.Add(item);
            }
            else if (FalseStatement == null)
            {
                FalseStatement = new FormulaSpecialBlockVO(this);
                FalseStatement.Add(item);
            }
            base.Add(item);
        }
        /// <summary>
        /// Carrega o valor MDX do atributo
        /// </summary>
        /// <param name="cube">Cubo a ser usado na formula</param>
        /// <returns>MDX do atributo</returns>
        public override string GetFormulaText(CubeVO cube)
        {
            StringBuilder builder = new StringBuilder();
            // With condition "A > 0", true branch "1" and false branch "2" this yields "IIF( A > 0
            // , 1 , 2 )"; without a false branch it yields "IIF( A > 0 , 1 )".
            if (FalseStatement != null)
                builder.AppendFormat("IIF( {0} , {1} , {2} )", ConditionalStatement.GetFormulaText(), TrueStatement.GetFormulaText(), FalseStatement.GetFormulaText());
            else
                builder.AppendFormat("IIF( {0} , {1} )", ConditionalStatement.GetFormulaText(), TrueStatement.GetFormulaText());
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
            // Same layout as the MDX form, but each branch renders its high-level text with the
            // given cube.
            if (FalseStatement != null)
                builder.AppendFormat("IIF( {0} , {1} , {2} )", ConditionalStatement.GetTextHighLevel(cube), TrueStatement.GetTextHighLevel(cube), FalseStatement.GetTextHighLevel(cube));
            else
                builder.AppendFormat("IIF( {0} , {1} )", ConditionalStatement.GetTextHighLevel(cube), TrueStatement.GetTextHighLevel(cube));
            return builder.ToString();
        }
        #endregion Members
    }
}
