namespace MelveRo.Infrastructure.DTO.InfrastructureDTO
{
    public enum SimpleProcessStatusType
    {
        Pending,
        Running,
        Finished,
        Error
    }
}
