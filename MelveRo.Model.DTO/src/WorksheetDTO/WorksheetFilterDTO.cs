/*
 * Represents a filter tree node with a column code, comparator, value, display text and operator;
 * its child nodes sit in Filters. It converts to and from DataTableFilterDTO recursively, node by
 * node, so a tree of any depth maps in both directions.
 */
using MelveRo.Model.DTO.DataFormDTO;
using System;
using System.Collections.Generic;
using System.Text;

namespace MelveRo.Model.DTO.WorksheetDTO
{
    public class WorksheetFilterDTO 
    {
        private string _type;
        private string _code;
        private WorksheetFilterComparatorType _comparator;
        private string _value;
        private string _display;
        private WorksheetFilterOperatorType _operator;

        /// <summary>
        /// Created once in each constructor and exposed only through a getter. Callers can change
        /// its items but can never replace the list or set it to null.
        /// </summary>
        private readonly List<WorksheetFilterDTO> _filters;



        public string Type { get => _type; set => _type = value; }

        public string Code { get => _code; set => _code = value; }
        public WorksheetFilterComparatorType Comparator { get => _comparator; set => _comparator = value; }
        public string Value { get => _value; set => _value = value; }
        public string Display { get => _display; set => _display = value; }
        public WorksheetFilterOperatorType Operator { get => _operator; set => _operator = value; }
        public List<WorksheetFilterDTO> Filters { get { return _filters; } }

        public WorksheetFilterDTO()
        { 
            _filters = new List<WorksheetFilterDTO>();
        }

        /// <summary>
        /// The converted filter becomes the single child, and this node's own fields stay at their
        /// defaults.
        /// </summary>
        public WorksheetFilterDTO(DataTableFilterDTO filterDataTable)
        {
            _filters = new List<WorksheetFilterDTO>();
            _filters.Add(Convert(filterDataTable));
        }

        public DataTableFilterDTO ConvertToDataTable()
        {
            var filter = new DataTableFilterDTO();
            filter.ColumnName = Code;
            // Enum casts map by numeric value, so the worksheet and data table comparator and
            // operator enums must keep matching numbers.
            filter.Comparator = (DataTableFilterComparatorType)Comparator;
            filter.ColumnValue = Value;
            filter.ColumnDisplay = Display;
            filter.Operator = (DataTableFilterOperatorType)Operator;

            foreach (var item in Filters) filter.Filters.Add(item.ConvertToDataTable());

            return filter;
        }

        private WorksheetFilterDTO Convert(DataTableFilterDTO filterDataTable)
        {
            var filter = new WorksheetFilterDTO();
            // Type has no counterpart on DataTableFilterDTO, so it stays null on the new node.
            filter.Code = filterDataTable.ColumnName;
            filter.Comparator = (WorksheetFilterComparatorType)filterDataTable.Comparator;
            filter.Value = filterDataTable.ColumnValue;
            filter.Display = filterDataTable.ColumnDisplay;
            filter.Operator = (WorksheetFilterOperatorType)filterDataTable.Operator;

            foreach (var item in filterDataTable.Filters) filter.Filters.Add(this.Convert(item));

            return filter;
        }

        public void SetFilter(DataTableFilterDTO filterDataTable)
        {
            // The old children are cleared first, and a null argument leaves Filters empty.
            Filters.Clear();
            if (filterDataTable != null) Filters.Add(this.Convert(filterDataTable));
        }
    }

}
