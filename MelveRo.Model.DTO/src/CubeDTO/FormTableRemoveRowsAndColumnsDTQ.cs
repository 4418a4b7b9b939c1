/*
 * Query that pairs a form table with its form and an execution flag. Create builds it from an
 * existing query via To and then assigns these three values.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;
using Torvadex.Torvadex.VO.Forms;

namespace MelveRo.Model.DTO.CubeDTO
{
    public class FormTableRemoveRowsAndColumnsDTQ : QueryDTO
    {
        #region Propriedades

        public FormTableVO FormTable { get; set; }

        public FormVO Form { get; set; }

        public bool IsExecution { get; set; }

        #endregion

        #region Construtores

        /// <summary>
        /// isExecution defaults to false, so a call that omits it yields a command with IsExecution
        /// false.
        /// </summary>
        public static FormTableRemoveRowsAndColumnsDTQ Create(QueryDTO query, FormTableVO formTable, FormVO form, bool isExecution = false)
        {
            FormTableRemoveRowsAndColumnsDTQ command = query.To<FormTableRemoveRowsAndColumnsDTQ>();

            command.FormTable = formTable;
            command.Form = form;
            command.IsExecution = isExecution;

            return command;
        }

        #endregion
    }
}
