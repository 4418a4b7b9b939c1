/*
 * Two lists of text messages, one for destination inconsistencies and one for mapping
 * inconsistencies.
 */
using System.Collections.Generic;

namespace MelveRo.Model.DTO.DataLoadDTO
{
    public class DataLoadInconsistenciesDTO
    {
        public List<string> Destination { get; set; }

        public List<string> Mapping { get; set; }
    }
}
