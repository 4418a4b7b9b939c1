/*
 * Item kinds of the special formula editor, with fixed numbers 0 to 7.
 */
namespace Torvadex.Torvadex.VO.Administration {
  public enum FormulaSpecialEditorItemType {

    Nothing = 0,

    Block = 1,

    Constant = 2,

    Compare = 3,

    Conditional = 4,

    Member = 5,

    Operator = 6,

    Parameter = 7

  }
}
