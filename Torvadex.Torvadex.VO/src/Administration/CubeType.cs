/*
 * Two cube kinds with fixed numbers: OLAP is 0 and ROLAP is 1.
 */
namespace Torvadex.Torvadex.VO.Administration {

  public enum CubeType {

    OLAP = 0,
    ROLAP = 1

  }
}
