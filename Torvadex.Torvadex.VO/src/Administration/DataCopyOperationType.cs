/*
 * Three int-backed data copy operations: Equal 0, Plus 1, Minus 2.
 */
namespace Torvadex.Torvadex.VO.Administration {

  public enum DataCopyOperationType: int {

    Equal = 0,

    Plus = 1,

    Minus = 2

  }
}
