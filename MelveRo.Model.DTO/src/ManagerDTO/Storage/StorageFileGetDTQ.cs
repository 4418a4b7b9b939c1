using MelveRo.Infrastructure.DTO.InfrastructureDTO;
//Torvadex@begin: Reference
//Torvadex@end

namespace MelveRo.Model.DTO.ManagerDTO.Storage
{
    //Torvadex@begin: Class
    public class StorageFileGetDTQ : QueryDTO
    {
        //Torvadex@begin: Protected declarations

        //Torvadex@end

        //Torvadex@begin: Properties
        public int StorageCode { get; set; }

        /// <summary>
        /// StorageCode selects the storage location; folder and file name point inside it.
        /// </summary>
        public string StorageFolder { get; set; }

        public string StorageFileName { get; set; }

        //Torvadex@end

        //Torvadex@begin: Methods
        //Torvadex@end
    }

    //Torvadex@begin: AssemblyConstruct
    //Torvadex@end
}
//Torvadex@begin: End
