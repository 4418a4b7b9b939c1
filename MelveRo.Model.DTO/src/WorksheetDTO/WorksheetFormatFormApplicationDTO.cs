/*
 * Describes a form format application: code, group code, place, location type, a string-to-integer
 * map of scope dimensions, and the FormatDTO, without any scope number or dimension id.
 */
using MelveRo.Model.DTO.FormDTO;
using System;
using System.Collections.Generic;

namespace MelveRo.Model.DTO.WorksheetDTO
{
    public class WorksheetFormatFormApplicationDTO 
    {
        public int Code { get; set; }
        public int GroupCode { get; set; }
        public WorksheetFormatPlaceType Place { get; set; }
        public WorksheetFormatLocationType Type { get; set; }
        public Dictionary<string, int> ScopeDimensions { get; set; }
        public FormatDTO Format { get; set; }
    }
}
