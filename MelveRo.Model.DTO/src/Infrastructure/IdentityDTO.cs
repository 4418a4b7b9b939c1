namespace MelveRo.Infrastructure.DTO.InfrastructureDTO
{
    /// <summary>
    /// The user a request runs for.
    /// </summary>
    public class IdentityDTO
    {
        public long UserCode { get; set; }

        public string UserLogin { get; set; }
    }
}
