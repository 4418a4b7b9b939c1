using System;
//Torvadex@begin: Reference
//Torvadex@end

namespace MelveRo.Model.DTO.ManagerDTO.Storage
{
    //Torvadex@begin: Class
    public class StorageDTO
    {
        //Torvadex@begin: Properties
        public int Code { get; set; }

        /// <summary>
        /// Type is the numeric storage type and TypeDescription its display text.
        /// </summary>
        public string Name { get; set; }

        public int Type { get; set; }

        public string TypeDescription { get; set; }

        /// <summary>
        /// CanDelete is set by the sender; nothing here computes it.
        /// </summary>
        public bool CanDelete { get; set; }
        //Torvadex@end

        //Torvadex@begin: Methods
        //Torvadex@end
    }

    //Torvadex@begin: AssemblyConstruct
    //Torvadex@end
}
//Torvadex@begin: End
