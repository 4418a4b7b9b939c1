namespace Torvadex.Torvadex.VO.BPM
{
    public class WorkflowProcessExpressionGetCurrentTaskVO : WorkflowProcessExpressionItemVO
    {
        /// <summary>Gets or sets a value indicating whether [show name].</summary>
        /// <value>
        ///   <c>true</c> if [show name]; otherwise, <c>false</c>.</value>
        public bool? ShowName { get; set; }

        /// <summary>Gets or sets a value indicating whether [show description].</summary>
        /// <value>
        ///   <c>true</c> if [show description]; otherwise, <c>false</c>.</value>
        public bool? ShowDescription { get; set; }
    }
}
