/*
 * Extends the base query with the FormVO it carries.
 */
using Torvadex.Torvadex.VO.Forms;
using MelveRo.Infrastructure.DTO.InfrastructureDTO;

namespace MelveRo.Model.DTO.FormDTO
{
    public class FormSaveDTQ : QueryDTO
    {
        public FormVO Form { get; set; }
    }
}
