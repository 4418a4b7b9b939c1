/*
 * Expression item for a responsible person, with optional display flags and a type chosen from a
 * string.
 */
namespace Torvadex.Torvadex.VO.BPM
{
    using System;

    public class WorkflowProcessExpressionResponsibleVO : WorkflowProcessExpressionItemVO
    {
        public bool? ShowName { get; set; }
        public bool? ShowEmail { get; set; }
        public bool? ShowNameAndEmail { get; set; }
        public WorkflowProcessExpressionResponsibleType Type { get; set; }
        /// <summary>Verificar o Tipo de Responsável</summary>
        /// <param name="type">Tipo selecionado</param>
        public WorkflowProcessExpressionResponsibleType GetTypeFormString(string type)
        {
            // The match is exact and case-sensitive, so "previous", an unknown string or null all
            // fall to Current. The result is only returned; Type is not changed.
            switch (type)
            {
                case "Previous":
                    return WorkflowProcessExpressionResponsibleType.Previous;
                case "Current":
                    return WorkflowProcessExpressionResponsibleType.Current;
                case "Next":
                    return WorkflowProcessExpressionResponsibleType.Next;
                default:
                    return WorkflowProcessExpressionResponsibleType.Current;
            }
        }
    }
}
