/*
 * Query DTO with an optional dashboard code, where null leaves the code unset.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;
namespace MelveRo.Model.DTO.DashboardDTO
{
    public class DashboardDTQ : QueryDTO
    {
        private long? code;

        public long? Code
        {
            get { return code; }
            set { code = value; }
        }
    }
}
