using MelveRo.Infrastructure.DTO.InfrastructureDTO;
//Torvadex@begin: Reference
//Torvadex@end

namespace MelveRo.Model.DTO.ManagerDTO.Storage
{
    //Torvadex@begin: Class
    public class StorageUpdateDTQ : QueryDTO
    {
        //Torvadex@begin: Properties
        public int StorageCode { get; set; }

        public string StorageFolder { get; set; }

        public string StorageFileName { get; set; }

        /// <summary>
        /// StorageOriginalFileName is sent next to StorageFileName so a file can be found by its
        /// old name when renamed.
        /// </summary>
        public string StorageOriginalFileName { get; set; }

        /// <summary>
        /// FileBase64 carries the new file contents as Base64 text.
        /// </summary>
        public string FileBase64 { get; set; }
        //Torvadex@end

        //Torvadex@begin: Methods
        //Torvadex@end
    }

    //Torvadex@begin: AssemblyConstruct
    //Torvadex@end
}
//Torvadex@begin: End
