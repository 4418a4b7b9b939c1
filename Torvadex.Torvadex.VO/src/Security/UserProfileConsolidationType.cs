/*
 * Consolidation profile kinds with the same names and numbers as UserProfileType, None being 0.
 */
namespace Torvadex.Torvadex.VO.Security
{
    public enum UserProfileConsolidationType
    { 
        None = 0,
        Planner = 1,
        Analyst = 2,
        Manager = 3,
        Admin = 4
    } 
}
