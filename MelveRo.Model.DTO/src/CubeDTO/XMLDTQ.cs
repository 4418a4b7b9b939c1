/*
 * Extends QueryDTO with one long Code property, which is 0 when unset.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;

namespace MelveRo.Model.DTO.CubeDTO
{
    public class XMLDTQ : QueryDTO
    {
        #region [ Propriedades ]
        public long Code { get; set; }
        #endregion [ Propriedades ]
    }
}
