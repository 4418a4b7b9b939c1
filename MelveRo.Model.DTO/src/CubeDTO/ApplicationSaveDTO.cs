/*
 * Wraps a single ApplicationDTO for saving; it starts out null.
 */
namespace MelveRo.Model.DTO.CubeDTO
{
    public class ApplicationSaveDTO
    {
        private ApplicationDTO _application;

        public ApplicationDTO Application { get => _application; set => _application = value; }
    }
}
