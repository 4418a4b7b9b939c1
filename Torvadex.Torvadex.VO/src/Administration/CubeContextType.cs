/*
 * Two cube contexts, numbered by position: DataAllocation 0, DriverAnalysis 1.
 */
namespace Torvadex.Torvadex.VO.Administration {
  public enum CubeContextType {
    DataAllocation,
    DriverAnalysis
  }
}
