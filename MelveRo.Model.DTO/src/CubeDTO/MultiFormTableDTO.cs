/*
 * Declares an empty type with no members.
 */
namespace MelveRo.Model.DTO.CubeDTO
{
    public class MultiFormTableDTO
    {
    }
}
