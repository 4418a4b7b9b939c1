using System.Collections.Generic;
//Torvadex@begin: Reference
using MelveRo.Model.DTO.WorksheetDTO;
//Torvadex@end

namespace MelveRo.Model.DTO.ManagerDTO.Tai
{
    //Torvadex@begin: Class
    public class TaiContentWorksheetDTO
    {
        //Torvadex@begin: Properties
        public List<TaiContentWorksheetPageDTO> Pages { get; set; }

        /// <summary>
        /// Filters come from the worksheet model and travel with the page list.
        /// </summary>
        public List<WorksheetFilterDTO> Filters { get; set;}
        //Torvadex@end

        //Torvadex@begin: Methods
        //Torvadex@end
    }

    //Torvadex@begin: AssemblyConstruct
    //Torvadex@end
}
//Torvadex@begin: End
