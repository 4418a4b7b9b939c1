/*
 * Holds the definition of a fact data load on top of the shared data load base: the columns read
 * from the source, the mapping columns, the ETL mappings, the online data tables and scope
 * filters, and flags for delete, backup and zero values. Parameters and HasParameter are computed
 * on each read by walking the column collections, so they always reflect the current columns.
 * NewRow sizes each row from the data column count at the moment it is called. Both constructors
 * set the same defaults; only the source and load type can differ.
 */
using System;
using System.Collections.Generic;
using Torvadex.Torvadex.VO.Administration;
using Torvadex.Torvadex.VO.Forms;

namespace Torvadex.Torvadex.VO.DataLoad
{
    [Serializable]
    public class DataLoadFactVO : DataLoadVO
    {
        public bool IsDelete { get; set; }
        public bool IsActive { get; set; }
        public DataTableVO DataTable { get; set; }
        /// <summary>
        /// Read-only reference: the collection is created with the object, so callers add columns
        /// to it rather than replace it.
        /// </summary>
        public DataLoadFactColumnCollectionVO DataColumns
        {
            get
            {
                return _dataColumns;
            }
        }
        public DataLoadFactColumnMappingCollectionVO MappingColumns
        {
            get
            {
                return _mappingColumns;
            }
        }
        public List<ETLMappingVO> ETLMappings { get; set; }

        /// <summary>
        /// Builds a new list on every read from the parameters of data columns whose HasParameter
        /// is true; mapping columns are not read here. Adding to the returned list does not change
        /// any column.
        /// </summary>
        public List<DataLoadFactParameterVO> Parameters
        {
            get
            {
                List<DataLoadFactParameterVO> tempParameters = new List<DataLoadFactParameterVO>();
                foreach (DataLoadFactColumnVO column in DataColumns)
                {
                    if (column.HasParameter)
                    {
                        foreach (DataLoadFactParameterVO parameter in column.Parameters)
                        {
                            tempParameters.Add(parameter);
                        }
                    }
                }
                return tempParameters;
            }
        }

        /// <summary>
        /// Data columns are checked before mapping columns, and the first column with a parameter
        /// ends the scan; with both collections empty the result is false. This can be true while
        /// Parameters is empty, when only mapping columns have parameters.
        /// </summary>
        public bool HasParameter
        {
            get
            {
                foreach (DataLoadFactColumnVO column in DataColumns)
                {
                    if (column.HasParameter)
                    {
                        return true;
                    }
                }
                foreach (DataLoadFactColumnMappingVO column in MappingColumns)
                {
                    if (column.HasParameter)
                    {
                        return true;
                    }
                }
                return false;
            }
        }

        private DataLoadFactColumnCollectionVO _dataColumns = new DataLoadFactColumnCollectionVO();
        private DataLoadFactColumnMappingCollectionVO _mappingColumns = new DataLoadFactColumnMappingCollectionVO();
        private List<DataLoadFactParameterVO> _parameters = new List<DataLoadFactParameterVO>();

        public char DestinationTable { get; set; }
        private DataTableCollectionVO _dataTables = new DataTableCollectionVO();
        private List<FormFilterVO> _scopeFilters = new List<FormFilterVO>();

        /// <summary>
        /// Getter only, so every read returns the same collection created with the object.
        /// </summary>
        public DataTableCollectionVO DataTablesOnline
        {
            get
            {
                return _dataTables;
            }
        }

        /// <summary>
        /// Unlike DataTablesOnline this list can be replaced; assigning null makes the getter
        /// return null.
        /// </summary>
        public List<FormFilterVO> ScopeFiltersOnline
        {
            get
            {
                return _scopeFilters;
            }
            set
            {
                _scopeFilters = value;
            }
        }
        public bool IsDataTablesOnline { get; set; }
        public bool IsScopeFiltersOnline { get; set; }
        public bool IsScopeDelete { get; set; }
        public bool IsBackupBeforeDelete { get; set; }
        public bool LoadZeroValues { get; set; }

        /// <summary>
        /// Defaults to Code 0, ODBC source, table load, an empty ETL mapping list and destination
        /// 'F'.
        /// </summary>
        public DataLoadFactVO()
            : base()
        {
            Code = 0;
            SourceType = DataLoadSourceType.ODBC;
            LoadType = DataLoadLoadType.Table;
            ETLMappings = new List<ETLMappingVO>();
            DestinationTable = 'F';
        }

        /// <summary>
        /// Same defaults as the parameterless constructor, except that the caller chooses the
        /// source and load type.
        /// </summary>
        public DataLoadFactVO(DataLoadSourceType sourceType, DataLoadLoadType loadType)
            : base()
        {
            Code = 0;
            SourceType = sourceType;
            LoadType = loadType;
            ETLMappings = new List<ETLMappingVO>();
            DestinationTable = 'F';
        }

        /// <summary>
        /// The row gets one slot per data column that exists now: with 3 columns the value array
        /// has length 3, and columns added afterwards do not widen rows made earlier.
        /// </summary>
        public override DataLoadRowVO NewRow()
        {
            return new DataLoadRowVO(_dataColumns.Count);
        }

        /// <summary>
        /// Sizes the row from the caller's count instead of the column collection.
        /// </summary>
        public override DataLoadRowVO NewRow(int count)
        {
            return new DataLoadRowVO(count);
        }

        /// <summary>
        /// ApplicationCode is written as is and Code is padded to at least three digits:
        /// ApplicationCode 4 and Code 7 give "DLF_app4_007", while Code 1234 gives "DLF_app4_1234".
        /// </summary>
        public string GetDataLoadTableName()
        {
            return string.Format("DLF_app{0}_{1:000}", ApplicationCode, Code);
        }
    }
}
