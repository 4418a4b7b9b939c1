//Torvadex@begin: Reference
//Torvadex@end

namespace MelveRo.Model.DTO.ManagerDTO.PreviewFeature
{
    //Torvadex@begin: Class
    public class PreviewFeatureDTO
    {
        //Torvadex@begin: Properties
        public string Code { get; set; }

        public string Name { get; set; }

        /// <summary>
        /// Checked and Enabled are separate flags.
        /// </summary>
        public bool Checked { get; set; }

        public bool Enabled { get; set; }
        //Torvadex@end

        //Torvadex@begin: Methods
        //Torvadex@end
    }

    //Torvadex@begin: AssemblyConstruct
    //Torvadex@end
}
//Torvadex@begin: End
