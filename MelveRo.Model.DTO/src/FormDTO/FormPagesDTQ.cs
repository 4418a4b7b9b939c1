/*
 * Declares an empty FormPagesDTQ type with only a constructor.
 */
using Torvadex.Torvadex.VO.Administration;
using Torvadex.Torvadex.VO.Security;
using MelveRo.Infrastructure.DTO.InfrastructureDTO;

namespace MelveRo.Model.DTO.FormDTO
{
    public class FormPagesDTQ
    {
        public FormPagesDTQ() { }
    }
}
