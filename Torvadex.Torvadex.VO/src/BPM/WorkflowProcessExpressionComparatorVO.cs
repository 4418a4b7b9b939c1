/*
 * Comparator item in an expression; GetText maps its Type to the operator symbol.
 */
namespace Torvadex.Torvadex.VO.BPM
{
    using System;

    public class WorkflowProcessExpressionComparatorVO : WorkflowProcessExpressionItemVO
    {
        #region Propriedades
        /// <summary>Gets or sets the type.</summary>
        /// <value>The type.</value>
        public WorkflowProcessExpressionComparatorType Type { get; set; }
        #endregion

        #region Métodos Auxiliares
        /// <summary>
        /// Each of the six named types maps to a fixed symbol; equality is "=" and difference is
        /// "!=". Any other value, such as an undefined number cast to the enum, returns an empty
        /// string.
        /// </summary>
        public string GetText()
        {
            switch (Type)
            {
                case WorkflowProcessExpressionComparatorType.Equal:
                    return "=";
                case WorkflowProcessExpressionComparatorType.Different:
                    return "!=";
                case WorkflowProcessExpressionComparatorType.LessThan:
                    return "<";
                case WorkflowProcessExpressionComparatorType.LessThanOrEqual:
                    return "<=";
                case WorkflowProcessExpressionComparatorType.GreaterThan:
                    return ">";
                case WorkflowProcessExpressionComparatorType.GreaterThanOrEqual:
                    return ">=";
                default:
                    return string.Empty;
            }
        }
        #endregion
    }
}
