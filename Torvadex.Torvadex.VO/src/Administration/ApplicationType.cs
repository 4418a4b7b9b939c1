/*
 * Application kinds with fixed numbers: Planning 0, Consolidation 1, Unknown 2.
 */
namespace Torvadex.Torvadex.VO.Administration {

  public enum ApplicationType {

    Planning = 0, Consolidation = 1, Unknown = 2

  }
}
