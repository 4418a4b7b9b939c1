namespace MelveRo.Model.DTO.ManagerDTO.Profiler
{
    /// <summary>
    /// One request recorded by a profiler session.
    /// </summary>
    public class ProfilerRequestDTO
    {
    }
}
