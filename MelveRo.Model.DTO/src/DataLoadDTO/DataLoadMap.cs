/*
 * One column mapping: a source key-value pair and a destination key-value pair.
 */
using System.Collections.Generic;

namespace MelveRo.Model.DTO.DataLoadDTO
{
    public class DataLoadMap
    {
        public KeyValuePair<string, string> Source { get; set; }

        public KeyValuePair<string, string> Destination { get; set; }
    }
}
