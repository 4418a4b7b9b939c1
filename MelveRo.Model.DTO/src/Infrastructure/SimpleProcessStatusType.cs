/*
 * Declares an enum with no named members; only numeric values exist.
 */
namespace MelveRo.Infrastructure.DTO.InfrastructureDTO
{
    public enum SimpleProcessStatusType
    {
    }
}
