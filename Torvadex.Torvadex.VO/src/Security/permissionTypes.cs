/*
 * Permission levels start at 1, so the default value 0 has no name.
 */
namespace Torvadex.Torvadex.VO.Security
{
    public enum permissionTypes
    {
        NONE = 1,
    READ_ONLY = 2,
    READ_WRITE = 3
    }
}
