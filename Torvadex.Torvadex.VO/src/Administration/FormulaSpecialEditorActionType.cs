/*
 * Editor actions with fixed numbers 0 to 19, grouped by kind. The specific compare and operator
 * actions follow their generic Compare and Operator values.
 */
namespace Torvadex.Torvadex.VO.Administration {
  public enum FormulaSpecialEditorActionType {
    Nothing = 0,

    BlockStart = 1,
    BlockEnd = 2,
    Constant = 3,

    Compare = 4,
    CompareEqual = 5,
    CompareDif = 6,
    CompareGreater = 7,
    CompareLess = 8,
    CompareGreaterEqual = 9,
    CompareLessEqual = 10,

    If = 11,
    Then = 12,
    Else = 13,

    Member = 14,

    Operator = 15,
    OperatorAdd = 16,
    OperatorSub = 17,
    OperatorMult = 18,
    OperatorDivi = 19
  }
}
