/*
 * Kinds of process object, with Start as the default 0 value.
 */
namespace Torvadex.Torvadex.VO.Workflow
{
    public enum ProcessObjectType
    { 
        Start = 0,
        End = 1,
        SplitOrJoin = 2,
        Task = 3
    }
}
