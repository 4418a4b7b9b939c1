/*
 * Profile kinds; None is 0, matching the default of an unset field.
 */
namespace Torvadex.Torvadex.VO.Security
{
    public enum UserProfileType
    {   
        None = 0,
        Planner = 1,
        Analyst = 2,
        Manager = 3,
        Admin = 4
    } 
}
