/*
 * The only member, SQL, has value 0, so the default value is SQL.
 */
using System.Diagnostics.CodeAnalysis;

namespace MelveRo.Model.DTO.DataFormDTO
{
    [ExcludeFromCodeCoverage]
    public enum DataFormRuleExpressionType
    {
        SQL
    }
}
