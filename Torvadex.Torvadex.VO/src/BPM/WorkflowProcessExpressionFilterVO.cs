namespace Torvadex.Torvadex.VO.BPM
{
    /// <summary>
    /// One condition: a left item, a comparator and a right item; nothing checks that the items are
    /// set.
    /// </summary>
    public class WorkflowProcessExpressionFilterVO
    {
        #region Propriedades
        /// <summary>Gets or sets the expression left.</summary>
        /// <value>The expression left.</value>
        public WorkflowProcessExpressionItemVO ItemLeft { get; set; }

        /// <summary>Gets or sets the comparator.</summary>
        /// <value>The comparator.</value>
        public WorkflowProcessExpressionComparatorType Comparator { get; set; }

        /// <summary>Gets or sets the expression right.</summary>
        /// <value>The expression right.</value>
        public WorkflowProcessExpressionItemVO ItemRight { get; set; }
        #endregion
    }
}
