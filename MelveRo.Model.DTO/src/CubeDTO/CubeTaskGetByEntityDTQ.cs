/*
 * Carries an application code and an entity code.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;

namespace MelveRo.Model.DTO.CubeDTO
{
    public class CubeTaskGetByEntityDTQ : QueryDTO
    {
        public int ApplicationCode { get; set; }
        public int EntityCode { get; set; }

        /// <summary>
        /// Lets callers unpack the query with tuple syntax, for example var (app, entity) = query,
        /// in the order application then entity.
        /// </summary>
        public void Deconstruct(out int applicationCode, out int entityCode)
        {
            applicationCode = ApplicationCode;
            entityCode = EntityCode;
        }
    }
}
