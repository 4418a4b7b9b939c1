/*
 * Query selecting form application formats by application code, form format group code, place and
 * location type, plus a string-to-integer map of scope dimensions that stays null until set.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;
using Torvadex.Torvadex.VO.Forms;
using System;
using System.Collections.Generic;

namespace MelveRo.Model.DTO.WorksheetDTO
{
    public class WorksheetFormatFormApplicationGetDTQ : QueryDTO
    {
        public int ApplicationCode { get; set; }
        public int FormFormatGroupCode { get; set; }
        public WorksheetFormatPlaceType Place { get; set; }
        public WorksheetFormatLocationType Type { get; set; }
        public Dictionary<string,int> ScopeDimensions { get; set; }
    }

    
}
