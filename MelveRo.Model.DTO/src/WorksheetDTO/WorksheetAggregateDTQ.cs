/*
 * Holds the settings of a worksheet aggregate query on top of QueryDTO and converts them into the
 * data-form variant of that query. ToDataForm builds the target through the base To method, copies
 * each property declared here onto it, then attaches the caller's data form and empty-column list.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;
using System.Collections.Generic;

namespace MelveRo.Model.DTO.WorksheetDTO
{
    public class WorksheetAggregateDTQ : QueryDTO
    {
        private string _type;
        private string _typeCode;
        private bool _includeColumns;
        private bool _includeLists;
        private WorksheetFilterDTO _filter;

        public string Type
        {
            get { return _type; }
            set { _type = value; }
        }

        public string TypeCode
        {
            get { return _typeCode; }
            set { _typeCode = value; }
        }

        public bool IncludeColumns
        {
            get { return _includeColumns; }
            set { _includeColumns = value; }
        }

        public bool IncludeLists
        {
            get { return _includeLists; }
            set { _includeLists = value; }
        }

        public WorksheetFilterDTO Filter
        {
            get { return _filter; }
            set { _filter = value; }
        }

        /// <summary>
        /// Rows, Start and Length are auto-properties rather than field-backed; Rows stays null
        /// until it is set.
        /// </summary>
        public List<WorksheetTabSourceRowVO> Rows { get; set; }
        public long Start { get; set; }
        public long Length { get; set; }

        public DataFormDTO.DataFormWorksheetAggregateDTQ 
            ToDataForm(DataFormDTO.DataFormDTO dataForm, List<int> emptyColumns)                                                                                  
        {
            // The base To call creates the target instance, and the assignments below are set on
            // top of whatever it carries over.
            DataFormDTO.DataFormWorksheetAggregateDTQ dataFormRetriveWorksheetAggregate = base.To<DataFormDTO.DataFormWorksheetAggregateDTQ>();

            dataFormRetriveWorksheetAggregate.Type = this.Type;
            dataFormRetriveWorksheetAggregate.TypeCode = this.TypeCode;
            dataFormRetriveWorksheetAggregate.IncludeColumns = this.IncludeColumns;
            dataFormRetriveWorksheetAggregate.IncludeLists = this.IncludeLists;
            // Filter and Rows are assigned by reference, so the returned object and this one share
            // the same filter and list instances.
            dataFormRetriveWorksheetAggregate.Filter = this.Filter;
            dataFormRetriveWorksheetAggregate.Rows = this.Rows;
            dataFormRetriveWorksheetAggregate.Start = this.Start;
            dataFormRetriveWorksheetAggregate.Length = this.Length;
            dataFormRetriveWorksheetAggregate.DataForm = dataForm;
            // emptyColumns is stored as given, even when null, and is not copied.
            dataFormRetriveWorksheetAggregate.EmptyColumns = emptyColumns;
            
            return dataFormRetriveWorksheetAggregate;
        }
    }
}
