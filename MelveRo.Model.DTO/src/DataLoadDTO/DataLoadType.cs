/*
 * Load kinds: Undefined, the zero default, or CsvToCube (1).
 */
namespace MelveRo.Model.DTO.DataLoadDTO
{
    public enum DataLoadType
    {
        Undefined = 0,
        CsvToCube = 1
    }
}
