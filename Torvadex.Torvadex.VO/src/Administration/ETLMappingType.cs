/*
 * Two mapping targets, numbered by position: Table is 0 and DataTable 1.
 */
namespace Torvadex.Torvadex.VO.Administration {
  public enum ETLMappingType {
    Table,
    DataTable
  }
}
