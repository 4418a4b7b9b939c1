/*
 * Holds whether a cube has modifications, plus a user code.
 */
namespace MelveRo.Model.DTO.CubeDTO
{
    public class CubeModificationMetadataDTO
    {
        public bool HasModifications { get; set; }
        public long UserCode { get; set; }
    }
}
