/*
 * Carries one DriverAnalysisVO through an auto-property on a QueryDTO subclass; it is null until
 * assigned.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;
using Torvadex.Torvadex.VO;
using Torvadex.Torvadex.VO.Analysis;
using System.Diagnostics.CodeAnalysis;

namespace MelveRo.Model.DTO.AnalysisDTO
{
    [ExcludeFromCodeCoverage]
    public class DriverAnalysisRefreshDTQ : QueryDTO
    {
        public DriverAnalysisVO DriverAnalysis { get; set; }
    }
}
