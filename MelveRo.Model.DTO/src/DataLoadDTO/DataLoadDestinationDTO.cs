/*
 * Describes one load destination: its code, source type and option value, plus a UseScopeDelete
 * flag and a FormFilterDTO scope.
 */
using MelveRo.Model.DTO.FormDTO;

namespace MelveRo.Model.DTO.DataLoadDTO;

public class DataLoadDestinationDTO
{
    public string DestinationCode { get; set; }
    public DataLoadDestinationMappingSourceType SourceType { get; set; }
    public string OptionValue { get; set; }

    public bool UseScopeDelete { get; set; }
    public FormFilterDTO ScopeDelete { get; set; }
}
