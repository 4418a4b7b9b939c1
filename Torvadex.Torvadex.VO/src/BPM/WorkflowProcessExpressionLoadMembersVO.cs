namespace Torvadex.Torvadex.VO.BPM
{
    public class WorkflowProcessExpressionLoadMembersVO : WorkflowProcessExpressionItemVO
    {
        /// <summary>Name of the Application</summary>
        public string ApplicationName { get; set; }
        /// <summary>Name of the Dimension</summary>
        public string DimensionName { get; set; }
        /// <summary>Constructor</summary>
        public WorkflowProcessExpressionLoadMembersVO()
        {
            this.Filters = new WorkflowProcessExpressionFilterCollectionVO();
        }
        /// <summary>Filters loaded for search Members</summary>
        public WorkflowProcessExpressionFilterCollectionVO Filters { get; set; }
    }
}
