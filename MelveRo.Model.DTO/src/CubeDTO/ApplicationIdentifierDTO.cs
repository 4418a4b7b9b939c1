/*
 * Identifies an application by both its long code and a GUID string.
 */
namespace MelveRo.Model.DTO.CubeDTO
{
    public class ApplicationIdentifierDTO
    {
        public long Code { get; set; }
        public string Guid { get; set; }
    }
}
