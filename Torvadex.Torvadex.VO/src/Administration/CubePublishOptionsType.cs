/*
 * Publish options are bit flags, so callers combine them with | and None means no option.
 */
using System;
namespace Torvadex.Torvadex.VO.Administration {
  [Flags]
  public enum CubePublishOptionsType {
    None = 0,
    DisableFormulasExecution = 1 << 0,
    DisableFormulasCycles = 1 << 1,
    DisableIntegration = 1 << 2
  }
}
