/*
 * Holds an SQL string for a form page, next to an empty FormPageDTQ type.
 */
using Torvadex.Torvadex.VO.Administration;
using Torvadex.Torvadex.VO.Security;
using MelveRo.Infrastructure.DTO.InfrastructureDTO;

namespace MelveRo.Model.DTO.FormDTO
{
    public class FormPageDTO
    {

        public string SQL { get; set; }
        public FormPageDTO()
        {
        }
    }

    public class FormPageDTQ
    {
        public FormPageDTQ() { }
    }
}
