/*
 * Carries the application code of the cube to lock.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;

namespace MelveRo.Model.DTO.CubeDTO
{
    public class CubeLockDTQ : QueryDTO
    {
        public long ApplicationCode { get; set; }

        /// <summary>
        /// Converts the given query with To, then sets the application code on the result.
        /// </summary>
        public static CubeLockDTQ Create(QueryDTO query, long applicationCode)
        {
            var data = query.To<CubeLockDTQ>();
            data.ApplicationCode = applicationCode;
            return data;
        }
    }
}
