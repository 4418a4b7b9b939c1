/*
 * Parameter kinds for special formula functions. Each value carries an explicit number, so the
 * declaration order does not matter. Every number from 0 to 37 is used exactly once, and the next
 * free one is 38. Values added later, such as the DataTable group and Application, are numbered in
 * the order they were assigned, so their numbers are not contiguous with their neighbours in the
 * list.
 */
namespace Torvadex.Torvadex.VO.Administration {
  public enum FormulaSpecialFunctionParameterType {
    Member = 0,

    InstanceParameter = 20,
    DataLoadParameter = 21,

    MemberMinus = 1,

    MultiMember = 2,

    MultiMemberMinus = 3,

    Integer = 4,

    IntegerPositive = 5,

    Dimension = 6,

    ApplicationDimension = 24,
    DimensionAndLevel = 15,
    DimensionAndAttributeAndAttributeValue = 16,
    DimensionAndHierarchy = 17,
    DimensionAndAttribute = 28,

    Number = 7,

    Comparator = 8,

    Conditional = 9,

    List = 10,

    // DataTable
    Table = 11,
    Column = 12,
    ColumnAll = 13,
    DataTable = 18,
    DataTableColumn = 19,
    DataTableCell = 22,
    DataTableRow = 23,
    FilterDataTableRows = 25,
    DataTableColumnAndValue = 27,
    DataTableOnly = 35,

    ApplicationDimensionMember = 37,
    FilterMembers = 26,
    ResponsiblePosition = 29,
    InstanceParameterFunction = 30,

    Block = 14,
    PropertyName = 31,
    Constant = 32,
    Parameter = 33,
    TypeRuntime = 34,
    Application = 36,
  }
}
