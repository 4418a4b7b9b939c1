/*
 * Wraps a single expression collection and serializes it unchanged. Expressions has no setter, so
 * the collection instance stays fixed and callers change only its contents.
 */
using System.Runtime.Serialization;
using System.Text;

namespace Torvadex.Torvadex.VO.Administration
{
    [DataContract, System.Serializable()]
    public class FormulaSpecialCalculationVO
    {
        #region Attributes

        [DataMember]
        private FormulaSpecialCalculationExpressionCollectionVO _expressions = new FormulaSpecialCalculationExpressionCollectionVO();

        #endregion

        #region Properties

        public FormulaSpecialCalculationExpressionCollectionVO Expressions
        {
            get { return _expressions; }
        }

        #endregion

        #region Constructor

        public FormulaSpecialCalculationVO()
        {
        }

        #endregion

        #region Serialize

        /// <summary>
        /// Returns exactly the collection's text, which is empty when there are no expressions.
        /// </summary>
        public string Serialize()
        {
            var stringBuilder = new StringBuilder();

            stringBuilder.Append(this.Expressions.Serialize());

            return stringBuilder.ToString();
        }

        #endregion
    }
}
