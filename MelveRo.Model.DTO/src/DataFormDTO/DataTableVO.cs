/*
 * Holds the definition of a data table: its identity, its source, its columns, its links and its
 * storage, plus the names of the table, audit table and views built from TableID and IsSystem. The
 * identity column's name and object are found lazily from Columns and SourceType and then cached,
 * so both should be set before either property is first read. Clone copies the scalar values,
 * clones each column and rebuilds the links. RemoveSelfReferenceLinks gives each link that points
 * back at this table a copy of it with no links, which breaks the cycle.
 */
#region

using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

#endregion

namespace MelveRo.Model.DTO.DataFormDTO
{
    [Serializable]
    public class DataTableVO
    {
        /// <summary>
        /// Code 0 marks the table as new (see IsNew). Both lists start empty, so lookups on a new
        /// instance don't hit null.
        /// </summary>
        public DataTableVO()
        {
            Code = 0;
            Columns = new List<DataTableColumnVO>();
            Links = new List<DataTableLinkVO>();
        }

        #region Properties

        public int Code { get; set; }

        public string Name { get; set; }

        public string TableID { get; set; }

        public string Description { get; set; }

        public string DimensionID { get; set; }

        /// <summary>
        /// Left out of data-contract serialization because it is derived; it is true whenever
        /// DimensionID is non-empty.
        /// </summary>
        [IgnoreDataMember]
        public bool IsDimensionDataTable
        {
            get { return !string.IsNullOrEmpty(DimensionID); }
        }

        private string _tableIdentity;
        /// <summary>
        /// The name is resolved in this order: the first Identity column; then, for Query or Table
        /// sources, the first Integer column that has a name; otherwise a ROW_NUMBER expression.
        /// For other source types with no Identity column, it returns null and repeats the search
        /// on every read. Once a value is found it is cached, so later edits to Columns don't
        /// change it.
        /// </summary>
        public string TableIdentity
        {
            get
            {
                if (string.IsNullOrEmpty(_tableIdentity))
                {
                    DataTableColumnVO tableIdentityColumn = Columns.Find(c => c.DataType == DataTableColumnDataType.Identity);
                    if (tableIdentityColumn != null)
                    {
                        _tableIdentity = tableIdentityColumn.ColumnName;
                    }

                    if (string.IsNullOrEmpty(_tableIdentity))
                    {
                        if (SourceType == DataTableSourceType.Query || SourceType == DataTableSourceType.Table)
                        {
                            DataTableColumnVO tableIdentityWithIntegerColumn = Columns.Find(c => c.DataType == DataTableColumnDataType.Integer);
                            if (tableIdentityWithIntegerColumn != null && !string.IsNullOrEmpty(tableIdentityWithIntegerColumn.ColumnName))
                            {
                                _tableIdentity = tableIdentityWithIntegerColumn.ColumnName;
                            }
                            else
                            {
                                // This is an SQL expression, not a column name, so a caller that
                                // puts TableIdentity into a query gets a generated row number
                                // instead.
                                _tableIdentity = "ROW_NUMBER() OVER (ORDER BY (SELECT 1))";
                            }
                        }
                    }
                }

                return _tableIdentity;
            }
        }

        private DataTableColumnVO _tableIdentityColumn;
        /// <summary>
        /// Starts true so that the first read searches Columns. After a failed search it turns
        /// false, and later reads return null without searching again.
        /// </summary>
        private bool _hasIdentityColumn = true;
        /// <summary>
        /// Unlike TableIdentity, the Integer fallback here doesn't require a column name, and there
        /// is no ROW_NUMBER fallback, so the result can be null.
        /// </summary>
        public DataTableColumnVO TableIdentityColumn
        {
            get
            {
                if (_tableIdentityColumn == null && _hasIdentityColumn)
                {
                    _tableIdentityColumn = Columns.Find(c => c.DataType == DataTableColumnDataType.Identity);
                    if (_tableIdentityColumn == null)
                    {
                        if (SourceType == DataTableSourceType.Query || SourceType == DataTableSourceType.Table)
                        {
                            _tableIdentityColumn = Columns.Find(c => c.DataType == DataTableColumnDataType.Integer);
                        }
                    }
                    _hasIdentityColumn = _tableIdentityColumn != null;
                }

                return _tableIdentityColumn;
            }
        }

        public DataTableColumnVO GetColumnByCode(long columnCode)
        {
            return Columns.Find(c => c.Code == columnCode);
        }

        public bool IsNew
        {
            get => Code == 0;
        }

        public string TableName
        {
            // For example, TableID "Sales" gives DT_Sales, or DT_sys_Sales when IsSystem is set.
            // ViewName then becomes VW_DT_Sales and ViewAuditName VW_DT_Sales_audit.
            get => IsSystem ? $"DT_sys_{TableID}" : $"DT_{TableID}";
        }

        public string TableAuditName
        {
            get => IsSystem ? $"DT_sys_{TableID}_audit" : $"DT_{TableID}_audit";
        }

        public string ViewName
        {
            get => $"VW_{TableName}";
        }

        public string ViewAuditName
        {
            get => $"{ViewName}_audit";
        }

        public DataTableType Type { get; set; }

        public List<DataTableColumnVO> Columns { get; set; }

        public List<DataTableLinkVO> Links { get; set; }

        public DataTableSourceType SourceType { get; set; }

        public string SourceData { get; set; }

        /// <summary>
        /// Created once and readonly, so only its contents can change. Clone does not copy it, so a
        /// copy starts with an empty collection.
        /// </summary>
        private readonly DataTableSourceDataColumnCollectionVO _sourceDataColumns = new DataTableSourceDataColumnCollectionVO();
        public DataTableSourceDataColumnCollectionVO SourceDataColumns
        {
            get { return _sourceDataColumns; }
        }

        public bool IsReadOnly
        {
            // This is the same pair of source types that enables the Integer identity fallback
            // above.
            get => SourceType == DataTableSourceType.Query || SourceType == DataTableSourceType.Table;
        }

        public bool UseDistinct { get; set; }

        public bool UseAudit { get; set; }

        public bool IsSystem { get; set; }

        public int? StorageCode { get; set; }

        public string StorageFolder { get; set; }

        public bool IsStorage
        {
            get => StorageCode.HasValue;
        }

        #endregion

        /// <summary>
        /// A null Columns stays null in the copy. The cached identity fields are not copied, so the
        /// copy resolves them again on its own first read.
        /// </summary>
        public DataTableVO Clone()
        {
            DataTableVO newTable = new DataTableVO
                {
                    Code = Code,
                    Name = Name,
                    TableID = TableID,
                    Description = Description,
                    DimensionID = DimensionID,
                    Type = Type,
                    SourceType = SourceType,
                    SourceData = SourceData,
                    UseDistinct = UseDistinct,
                    UseAudit = UseAudit,
                    IsSystem = IsSystem,
                    StorageCode = StorageCode,
                    StorageFolder = StorageFolder,
                    Columns = Columns?.Select(c => c.Clone()).ToList(),
                    Links = new List<DataTableLinkVO>()
                };

            // Links whose source is this table are cloned against newTable, so the copy refers to
            // itself and not to the original. All other links are cloned with null.
            newTable.Links.AddRange(Links.Select(link => ReferenceEquals(link.SourceDataTable, this)
                                                            ? link.Clone(newTable)
                                                            : link.Clone(null)));

            return newTable;
        }

        public void RemoveSelfReferenceLinks()
        {
            if (Links == null || Links.Count == 0) return;

            foreach (DataTableLinkVO link in Links)
            {
                if (ReferenceEquals(link.SourceDataTable, this))
                {
                    // Clone rebinds the copy's own self-links to the copy. Clearing them leaves a
                    // source table with no links, so walking table, then link, then table ends
                    // after one step.
                    DataTableVO noReferenceLinkSourceTable = link.SourceDataTable.Clone();
                    noReferenceLinkSourceTable.Links.Clear();
                    link.SourceDataTable = noReferenceLinkSourceTable;
                }
            }
        }
    }
}
