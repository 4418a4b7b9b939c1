//Torvadex@begin: Reference
//Torvadex@end

namespace MelveRo.Model.DTO.ManagerDTO.Storage
{
    //Torvadex@begin: Class
    public class StorageDownloadDTO
    {
        //Torvadex@begin: Properties
        public byte[] File { get; set; }

        /// <summary>
        /// HasFile is false both for a null array and for a zero-length one.
        /// </summary>
        public bool HasFile { get { return File != null && File.Length > 0; } }
        //Torvadex@end

        //Torvadex@begin: Methods
        //Torvadex@end
    }

    //Torvadex@begin: AssemblyConstruct
    //Torvadex@end
}
//Torvadex@begin: End
