/*
 * Extends ApplicationUserDTO with the application's name for display.
 */
namespace MelveRo.Model.DTO.CubeDTO
{
    public class ApplicationUserDetailedDTO : ApplicationUserDTO
    {
        public string ApplicationName { get; set; }
    }
}
