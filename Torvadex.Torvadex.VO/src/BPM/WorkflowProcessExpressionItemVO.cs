/*
 * Abstract base for the expression items, giving type checks based on the runtime class and
 * optional start and end positions.
 */
namespace Torvadex.Torvadex.VO.BPM
{
    public abstract class WorkflowProcessExpressionItemVO
    {
        public bool IsConstant
        {
            get { return this is WorkflowProcessExpressionConstantVO; }
        }

        public bool IsBlock
        {
            get { return this is WorkflowProcessExpressionBlockVO; }
        }

        public bool IsDataTable
        {
            get { return this is WorkflowProcessExpressionDataTableVO; }
        }

        public bool IsInstance
        {
            get { return this is WorkflowProcessExpressionParameterInstanceVO; }
        }

        public bool IsLogicalOperator
        {
            get { return this is WorkflowProcessExpressionLogicalOperatorVO; }
        }

        public bool IsComparator
        {
            get { return this is WorkflowProcessExpressionComparatorVO; }
        }

        /// <summary>
        /// True for blocks, data-table items and parameter-instance items, including any subclasses
        /// since the checks use "is". Constants, comparators, logical operators and other items
        /// return false.
        /// </summary>
        public bool NeedEvaluate
        {
            get
            {
                return (this.IsBlock)
                   || (this.IsDataTable)
                   || (this.IsInstance);
            }
        }

        /// <summary>
        /// Both positions are nullable, and nothing here keeps them ordered or paired.
        /// </summary>
        public int? PositionBegin { get; set; }

        public int? PositionEnd { get; set; }
    }
}
