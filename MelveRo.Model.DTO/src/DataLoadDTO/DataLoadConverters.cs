/*
 * Maps a request object to a DataLoadType by checking its runtime type.
 */
namespace MelveRo.Model.DTO.DataLoadDTO;

public static class DataLoadConverters
{
    public static DataLoadType GetDataLoadType(object obj)
    {
        // The is check also matches subclasses and is false for null, so null yields Undefined.
        if (obj is DataLoadCSVToCubeDTO)
            return DataLoadType.CsvToCube;
        return DataLoadType.Undefined;
    }
}
