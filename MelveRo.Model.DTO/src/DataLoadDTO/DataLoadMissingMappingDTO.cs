/*
 * Lists the missing mapping contexts found for one data form, identified by its code and name.
 */
using System.Collections.Generic;

namespace MelveRo.Model.DTO.DataLoadDTO
{
    public class DataLoadMissingMappingDTO
    {
        public long DataFormCode { get; set; }

        public string DataFormName { get; set; }

        public List<DataLoadMissingMappingContextVO> MissingMappings { get; set; }
    }
}
