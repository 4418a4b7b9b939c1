/*
 * Maps a destination code to a source type and a source column name.
 */
namespace MelveRo.Model.DTO.DataLoadDTO;

public class DataLoadDestinationMappingDTO
{
    public string DestinationCode { get; set; }
    public DataLoadDestinationMappingSourceType SourceType { get; set; }
    public string SourceColumnName { get; set; }
}
