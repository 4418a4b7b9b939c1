/*
 * Carries the application code of the cube to unlock.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;

namespace MelveRo.Model.DTO.CubeDTO
{
    public class CubeUnlockDTQ : QueryDTO
    {
        public long ApplicationCode { get; set; }

        /// <summary>
        /// Converts the given query with To, then sets the application code on the result.
        /// </summary>
        public static CubeUnlockDTQ Create(QueryDTO query, long applicationCode)
        {
            var data = query.To<CubeUnlockDTQ>();
            data.ApplicationCode = applicationCode;
            return data;
        }
    }
}
