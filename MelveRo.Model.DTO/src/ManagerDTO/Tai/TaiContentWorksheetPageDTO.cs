//Torvadex@begin: Reference
//Torvadex@end

namespace MelveRo.Model.DTO.ManagerDTO.Tai
{
    //Torvadex@begin: Class
    public class TaiContentWorksheetPageDTO
    {
        //Torvadex@begin: Properties
        public string Code { get; set; }

        public string Name { get; set; }

        /// <summary>
        /// Code, Name and Value are all strings, so page codes are not numeric here.
        /// </summary>
        public string Value { get; set; }
        //Torvadex@end

        //Torvadex@begin: Methods
        //Torvadex@end
    }

    //Torvadex@begin: AssemblyConstruct
    //Torvadex@end
}
//Torvadex@begin: End
