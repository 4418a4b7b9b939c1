/*
 * Bit flags that combine, so FormulasExecution | Integration gives 5, and None is 0.
 */
using System;

namespace MelveRo.Model.DTO.CubeDTO
{
    [Flags]
    public enum CubePublishOptions
    {
        None = 0,
        FormulasExecution = 1,
        FormulasCycles = 2,
        Integration = 4,
    }
}
