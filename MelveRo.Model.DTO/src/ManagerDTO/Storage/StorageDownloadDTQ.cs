using MelveRo.Infrastructure.DTO.InfrastructureDTO;
//Torvadex@begin: Reference
//Torvadex@end

namespace MelveRo.Model.DTO.ManagerDTO.Storage
{
    //Torvadex@begin: Class
    public class StorageDownloadDTQ : QueryDTO
    {
        //Torvadex@begin: Properties
        public int StorageCode { get; set; }

        /// <summary>
        /// Storage code, folder and file name together point to a single file.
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
