/*
 * Six comparison kinds, from Equal at 0 to GreaterThanOrEqual at 5, each numbered explicitly.
 */
namespace Torvadex.Torvadex.VO.Administration {
    public enum FormulaSpecialItemConditionalComparatorType {
        Equal = 0,
        Different = 1,
        LessThan = 2,
        LessThanOrEqual = 3,
        GreaterThan = 4,
        GreaterThanOrEqual = 5
    }
}
