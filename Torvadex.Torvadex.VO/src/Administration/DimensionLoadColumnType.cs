/*
 * Column kinds of a dimension load, with fixed numbers 0 to 4.
 */
namespace Torvadex.Torvadex.VO.Administration {

  public enum DimensionLoadColumnType {

    Id = 0,

    ParentId = 1,

    Name = 2,

    Attribute = 3,

    FlagBelongs = 4

  }

}
