/*
 * Plain carrier that ties a data table code to a storage code and a storage folder name.
 */
namespace MelveRo.Model.DTO.DataFormDTO
{
    public class DataTableManagerStorageDTO
    {
        public int DataTableCode
        {
            get; set;
        }
        public int StorageCode
        {
            get; set;
        }
        public string StorageFolderName
        {
            get; set;
        }
    }
}
