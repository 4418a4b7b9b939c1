/*
 * Field kinds a data selector can use, with None as 0 and the default.
 */
using System;

namespace Torvadex.Torvadex.VO {

  public enum WebDataSelectorDimensionFieldType {

    None = 0,

    UniqueID = 1,

    Id = 2,

    Name = 3,

    Attribute = 4,

    Hierarchy = 5

  }

}
