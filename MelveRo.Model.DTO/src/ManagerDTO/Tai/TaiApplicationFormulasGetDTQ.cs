using MelveRo.Infrastructure.DTO.InfrastructureDTO;
using System;
using System.Collections.Generic;
//Torvadex@begin: Reference
//Torvadex@end

namespace MelveRo.Model.DTO.ManagerDTO.Tai
{
    //Torvadex@begin: Class
    public class TaiApplicationFormulasGetDTQ : QueryDTO
    {
        //Torvadex@begin: Properties
        public Int64 ApplicationCode { get; set; }

        /// <summary>
        /// Formula codes are int here while ApplicationCode is a 64-bit key; they match
        /// TaiFormulaDTO.Code.
        /// </summary>
        public List<Int32> FormulasCodes { get; set; }

        /// <summary>
        /// RelatedMembersFilter is a list of member names passed as given.
        /// </summary>
        public List<String> RelatedMembersFilter { get; set; }
        //Torvadex@end
    }

    //Torvadex@begin: AssemblyConstruct
    //Torvadex@end
}
//Torvadex@begin: End
