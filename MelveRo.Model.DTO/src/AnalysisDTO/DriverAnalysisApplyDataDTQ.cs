/*
 * Wraps one DriverAnalysisVO in an auto-property on a QueryDTO subclass, and it stays null until
 * assigned.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;
using Torvadex.Torvadex.VO;
using Torvadex.Torvadex.VO.Analysis;
using System.Diagnostics.CodeAnalysis;

namespace MelveRo.Model.DTO.AnalysisDTO
{
    [ExcludeFromCodeCoverage]
    public class DriverAnalysisApplyDataDTQ : QueryDTO
    {
        public DriverAnalysisVO DriverAnalysis { get; set; }
    }
}
