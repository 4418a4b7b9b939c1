/*
 * Application workflow kinds with fixed numbers: Workflow 0, BPM 1, Unknown 2.
 */
namespace Torvadex.Torvadex.VO.Administration {
  public enum ApplicationWorkflowType {

    Workflow = 0,

    BPM = 1,

    Unknown = 2

  }
}
