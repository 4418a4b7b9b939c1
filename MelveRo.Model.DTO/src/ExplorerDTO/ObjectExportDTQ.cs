/*
 * Query listing the 64-bit object codes to export.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;
using System;
using System.Collections.Generic;

namespace MelveRo.Model.DTO.ExplorerDTO
{
    public class ObjectExportDTQ : QueryDTO
    {
       
 
        /// <summary>
        /// Exposed as Codes despite the field's name, and it has no initializer, so it is null
        /// until a caller sets it.
        /// </summary>
        private List<Int64> _objectCodes;
        public List<Int64> Codes
        {
            get { return _objectCodes; }
            set { _objectCodes = value; }
        }
       

    }
}
