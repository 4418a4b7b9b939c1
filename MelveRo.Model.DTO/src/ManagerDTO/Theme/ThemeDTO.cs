using System;
//Torvadex@begin: Reference
//Torvadex@end

namespace MelveRo.Model.DTO.ManagerDTO.Theme
{
    //Torvadex@begin: Class
    public class ThemeDTO
    {
        //Torvadex@begin: Protected declarations

        //Torvadex@end

        //Torvadex@begin: Properties
        public long Code { get; set; }

        public string Name { get; set; }

        public string Description { get; set; }

        /// <summary>
        /// Build, Variables and Theme are kept as plain strings and are not parsed or checked in
        /// this class.
        /// </summary>
        public string Build { get; set; }

        public string Variables { get; set; }

        public string Theme { get; set; }

        /// <summary>
        /// Updated and UserCode record the last change of the theme.
        /// </summary>
        public DateTime Updated { get; set; }

        public long UserCode { get; set; }
        //Torvadex@end

        //Torvadex@begin: Methods
        //Torvadex@end
    }

    //Torvadex@begin: AssemblyConstruct
    //Torvadex@end
}
//Torvadex@begin: End
