/*
 * Describes an application template entirely in strings. This includes the application type, which
 * is kept as text rather than as the ApplicationType enum used elsewhere.
 */
namespace MelveRo.Model.DTO.CubeDTO
{
    public class ApplicationTemplateVO
    {
        private string _applicationType;
        private string _culture;
        private string _template;

        public string ApplicationType { get => _applicationType; set => _applicationType = value; }
        public string Culture { get => _culture; set => _culture = value; }
        public string Template { get => _template; set => _template = value; }
    }
}
