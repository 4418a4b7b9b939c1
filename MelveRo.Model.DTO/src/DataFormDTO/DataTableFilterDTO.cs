/*
 * Holds one node of a filter tree (column, comparator, value, display text, operator) and merges
 * another node's children into it, matching children by column and comparator.
 */
using System.Collections.Generic;
using System.Linq;

namespace MelveRo.Model.DTO.DataFormDTO
{
    public class DataTableFilterDTO
    {
        private string _columnName;
        private DataTableFilterComparatorType _comparator;
        private string _columnValue;
        private string _columnDisplay;
        private DataTableFilterOperatorType _operator;
        /// <summary>
        /// Set once in the constructor, so Filters is never null; callers change the list in place.
        /// </summary>
        private readonly List<DataTableFilterDTO> _filters;
        public string ColumnName { get => _columnName; set => _columnName = value; }
        public DataTableFilterComparatorType Comparator { get => _comparator; set => _comparator = value; }
        public string ColumnValue { get => _columnValue; set => _columnValue = value; }
        public string ColumnDisplay { get => _columnDisplay; set => _columnDisplay = value; }
        public DataTableFilterOperatorType Operator { get => _operator; set => _operator = value; }
        public List<DataTableFilterDTO> Filters { get => _filters; }

        public DataTableFilterDTO()
        {
            _filters = new List<DataTableFilterDTO>();
        }
        /// <summary>
        /// Only the other node's children are merged; its own column, comparator and value are
        /// ignored.
        /// </summary>
        public void MergeFilter(DataTableFilterDTO other)
        {
            foreach (var subFilter in other.Filters)
            {
                // On a match, Operator and ColumnDisplay keep their existing values; only
                // ColumnValue is overwritten.
                var filter = Filters.FirstOrDefault(f => f.ColumnName == subFilter.ColumnName && f.Comparator == subFilter.Comparator);
                if (filter == null)
                {
                    // The other tree's instance itself is added, so both trees share that node.
                    Filters.Add(subFilter);
                }
                else
                {
                    filter.ColumnValue = subFilter.ColumnValue;
                    // Recursion merges the matched sub-filter's children one level down.
                    if (subFilter.Filters.Count > 0)
                    {
                        filter.MergeFilter(subFilter);
                    }
                }
            }
        }
    }
}
