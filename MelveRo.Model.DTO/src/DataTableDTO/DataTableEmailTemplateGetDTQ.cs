/*
 * Query naming the four columns for an email's to, cc, subject and body values.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;

namespace MelveRo.Model.DTO.DataTableDTO;

public class DataTableEmailTemplateGetDTQ : QueryDTO
{
    public string ToColumnName { get; set; }
    public string CcColumnName { get; set; }
    public string SubjectColumnName { get; set; }
    public string BodyColumnName { get; set; }
    
}
