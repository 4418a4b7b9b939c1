/*
 * Query by application code and dimension codes, with an optional, nullable object code.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;

namespace MelveRo.Model.DTO.DimensionRelationshipDTO;

public class WorksheetColumnInstructionsDTQ : QueryDTO
{
    public long ApplicationCode { get; set; }
    public string[] DimensionCodes { get; set; }
    public long? ObjectCode { get; set; }
}
