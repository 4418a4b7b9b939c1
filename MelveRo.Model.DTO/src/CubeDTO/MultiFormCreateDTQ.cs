/*
 * Holds the inputs for placing a form into a multi-form: the multi-form, an integer row and
 * column, and the form's code.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;
using Torvadex.Torvadex.VO.Forms;

namespace MelveRo.Model.DTO.CubeDTO
{
    public class MultiFormCreateDTQ : QueryDTO
    {
        MultiFormVO _multiForm;
        /// <summary>
        /// Row and Column default to 0 when they are not set.
        /// </summary>
        int _row;
        int _column;
        int _formCode;

        public MultiFormVO MultiForm { get => _multiForm; set => _multiForm = value; }
        public int Row { get => _row; set => _row = value; }
        public int Column { get => _column; set => _column = value; }
        public int FormCode { get => _formCode; set => _formCode = value; }
    }
}
