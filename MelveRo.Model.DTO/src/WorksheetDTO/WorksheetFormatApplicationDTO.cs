/*
 * Describes one format application: a code and group code, and the place and location type it
 * targets. Its scope is given as an optional number, a dimension id and a string-to-integer
 * dimension map, alongside the FormatDTO.
 */
using MelveRo.Model.DTO.FormDTO;
using System;
using System.Collections.Generic;

namespace MelveRo.Model.DTO.WorksheetDTO
{
    public class WorksheetFormatApplicationDTO
    {
        public int Code { get; set; }
        public int GroupCode { get; set; }
        public WorksheetFormatPlaceType Place { get; set; }
        public WorksheetFormatLocationType Type { get; set; }
        public int? Scope { get; set; }
        public string ScopeDimensionId { get; set; }

        public Dictionary<string, int> ScopeDimensions { get; set; }
        public FormatDTO Format { get; set; }
    }
}
