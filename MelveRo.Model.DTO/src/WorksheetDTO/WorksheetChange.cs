/*
 * Pairs a change type with the changed object and a list of context strings.
 */
using System.Collections.Generic;

namespace MelveRo.Model.DTO.WorksheetDTO
{
    public class WorksheetChange<T>
    {
        public WorksheetChangeType Type { get; set; }
        public T Object { get; set; }
        public List<string> Context { get; set; }
    }
}
