using MelveRo.Infrastructure.DTO.InfrastructureDTO;
//Torvadex@begin: Reference
//Torvadex@end

namespace MelveRo.Model.DTO.ManagerDTO.Storage
{
    //Torvadex@begin: Class
    public class StorageSendDTQ : QueryDTO
    {
        //Torvadex@begin: Properties
        public int StorageCode { get; set; }

        public string StorageFolder { get; set; }

        public string StorageFileName { get; set; }

        /// <summary>
        /// File contents travel as Base64 text and must be decoded before they are written.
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
