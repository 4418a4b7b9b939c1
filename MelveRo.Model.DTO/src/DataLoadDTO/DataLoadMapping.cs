/*
 * Column mappings for one data form. Clone builds a new list and new map objects, so adding,
 * removing or reassigning columns on the copy leaves the original untouched.
 */
using MelveRo.Model.DTO.DataLoadDTO;
using System.Collections.Generic;

namespace MelveRo.Model.DTO.DataLoadDTO
{
    public class DataLoadMapping
    {
        public List<DataLoadMap> MappingColumns { get; set; } = new List<DataLoadMap>();

        public long DataFormCode { get; set; }

        public DataLoadMapping Clone()
        {
            var clone = new DataLoadMapping
            {
                DataFormCode = this.DataFormCode,
                MappingColumns = new List<DataLoadMap>()
            };

            // KeyValuePair is a struct, so assigning it copies the pair. MappingColumns defaults
            // to an empty list, and a null list would throw here.
            foreach (var column in this.MappingColumns)
            {
                var columnClone = new DataLoadMap
                {
                    Source = column.Source,
                    Destination = column.Destination
                };

                clone.MappingColumns.Add(columnClone);
            }

            return clone;
        }
    }
}
