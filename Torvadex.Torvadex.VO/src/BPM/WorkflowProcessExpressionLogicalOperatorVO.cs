/*
 * Logical operator item in an expression; GetText maps its Type to a keyword.
 */
namespace Torvadex.Torvadex.VO.BPM
{
    using System;

    public class WorkflowProcessExpressionLogicalOperatorVO : WorkflowProcessExpressionItemVO
    {
        /// <summary>Gets or sets the type.</summary>
        /// <value>The type.</value>
        public WorkflowProcessExpressionLogicalOperatorType Type { get; set; }

        public string GetText()
        {
            // AND and OR give uppercase keywords; any other value returns an empty string.
            switch (Type)
            {
                case WorkflowProcessExpressionLogicalOperatorType.AND:
                    return "AND";
                case WorkflowProcessExpressionLogicalOperatorType.OR:
                    return "OR";
                default:
                    return string.Empty;
            }
        }
    }
}
