/*
 * Query type with no members of its own beyond QueryDTO.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;
namespace MelveRo.Model.DTO.DashboardDTO
{
    public class DashboardItemTypeDTQ : QueryDTO
    {
    }
}
