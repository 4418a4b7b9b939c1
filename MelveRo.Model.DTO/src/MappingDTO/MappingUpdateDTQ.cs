/*
 * Request to rename a mapping and change its description, identified by MappingCode. The
 * properties only read and write their backing fields, and nothing is checked.
 */
using System;
using MelveRo.Infrastructure.DTO.InfrastructureDTO;
//Torvadex@begin: Reference
//Torvadex@end

namespace MelveRo.Model.DTO.MappingDTO
{
    //Torvadex@begin: Class
    public class MappingUpdateDTQ : QueryDTO
    {
        //Torvadex@begin: Fields
        private Int64 _mappingCode;
        private String _name;
        private String _description;
        //Torvadex@end

        //Torvadex@begin: Properties
        public Int64 MappingCode
        {
            get { return _mappingCode; }
            set { _mappingCode = value; }  
        }

        public String Name
        {
            get { return _name; }
            set { _name = value; }  
        }

        public String Description
        {
            get { return _description; }
            set { _description = value; }  
        }
        //Torvadex@end
    }

    //Torvadex@begin: AssemblyConstruct
    //Torvadex@end
}
//Torvadex@begin: End
