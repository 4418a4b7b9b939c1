/*
 * Ways a process entity is bound: Key 0, Attribute 1, Name 2.
 */
using System;
namespace Torvadex.Torvadex.VO.Workflow
{
    public enum ProcessEntityBoundType
    {
        Key = 0,
        Attribute = 1,
        Name = 2
    }
}
