/*
 * Severities numbered implicitly 0, 1, 2; Warning is the default.
 */
namespace MelveRo.Infrastructure.DTO.InfrastructureDTO
{
    public enum MessageType
    {
        Warning,
        Error,
        Fatal
    }
}
