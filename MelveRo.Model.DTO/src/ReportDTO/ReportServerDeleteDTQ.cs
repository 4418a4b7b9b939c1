/*
 * Carries reports to delete; the constructor sets Reports to an empty list, so it starts non-null.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;
using System.Collections.Generic;

namespace MelveRo.Model.DTO.ReportDTO
{
    public partial class ReportServerDeleteDTQ : QueryDTO
    {

        public List<ReportDTO> Reports { get; set; }
        public ReportServerDeleteDTQ()
        {
            this.Reports = new();
        }
    }
}
