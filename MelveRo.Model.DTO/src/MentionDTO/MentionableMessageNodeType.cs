/*
 * Lowercase members are numbered from div 1, so span is 2, up to always_on_end at 7.
 */
using System.Diagnostics.CodeAnalysis;

namespace MelveRo.Model.DTO.MentionDTO
{
    public enum MentionableMessageNodeType
    {
        div = 1,
        span,
        p,
        br,
        mention,
        text,
        always_on_end
    }
}
