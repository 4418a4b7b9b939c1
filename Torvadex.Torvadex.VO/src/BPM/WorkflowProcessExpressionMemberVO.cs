namespace Torvadex.Torvadex.VO.BPM
{
    public class WorkflowProcessExpressionMemberVO : WorkflowProcessExpressionItemVO
    {
        /// <summary>Name of the Application</summary>
        public string ApplicationName { get; set; }
        /// <summary>Name of the Dimension</summary>
        public string DimensionName { get; set; }
        /// <summary>ID of the Member</summary>
        public string ID { get; set; }
        /// <summary>Unique ID of the Member (ApplicationName.DimensionName.MemberID)</summary>
        public string UniqueID { get; set; }
        /// <summary>Name of the Parameter</summary>
        public string ParameterName { get; set; }
        /// <summary>Name of the Property</summary>
        public string PropertyName { get; set; }

        /// <summary>indique que o member tem que ser carregado do banco de dados</summary>
        public bool IsLoadMember { get; set; }
    }
}
