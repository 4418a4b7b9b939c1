/*
 * Describes a data table: its names, source, columns, links to other tables and child tables.
 * Physical names all come from TableID and IsSystem, so table, audit table, view and audit view
 * names stay in step. TableIdentity and TableIdentityColumn choose the key column by the same
 * order of preference, and only TableIdentity caches its choice. GetDataLink walks links
 * recursively, and a link whose source is this very instance with a single lookup column counts as
 * a hierarchy link, whose lookup columns GetColumnsHierarchy returns. Equality and hashing use
 * Code only.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Torvadex.Torvadex.VO.Administration;

namespace Torvadex.Torvadex.VO.DataLoad
{
    [Serializable]
    public class DataTableVO : IEquatable<DataTableVO>
    {
        /// <summary>
        /// Cache for TableIdentity; once a non-empty value is stored it is returned as is, even if
        /// Columns change later, and Clone does not copy it.
        /// </summary>
        private string _tableIdentity;

        public string Name { get; set; }
        public string TableID { get; set; }
        public string Description { get; set; }
        public string DimensionID { get; set; }
        /// <summary>
        /// Order of choice: a column of type Identity; otherwise, for Query or Table sources only,
        /// the first Integer column with a name; otherwise, for those sources, a ROW_NUMBER
        /// expression over a constant order. Other source types with no named Identity column get
        /// that empty value or null, which is not cached, so every read searches again.
        /// </summary>
        public string TableIdentity
        {
            get
            {
                if (string.IsNullOrEmpty(_tableIdentity))
                {
                    // 1. Prioridade: Coluna marcada explicitamente como Identity
                    var identityColumn = Columns.Find(c => c.DataType == DataLoadColumnDataType.Identity);
                    if (identityColumn != null)
                    {
                        _tableIdentity = identityColumn.ColumnName;
                    }

                    // 2. Se ainda não definiu, tenta encontrar coluna padrão para tabelas de consulta/SQL
                    if (string.IsNullOrEmpty(_tableIdentity))
                    {
                        if (this.SourceType == DataTableSourceType.Query || this.SourceType == DataTableSourceType.Table)
                        {
                            // Primeira coluna Integer
                            var fallback = Columns.Find(c => c.DataType == DataLoadColumnDataType.Integer);
                            if (fallback != null && !string.IsNullOrEmpty(fallback.ColumnName))
                            {
                                _tableIdentity = fallback.ColumnName;
                            }
                            else
                            {
                                // 3. Último recurso: Gera ROW_NUMBER
                                _tableIdentity = "ROW_NUMBER() OVER (ORDER BY (SELECT 1))";
                            }
                        }
                    }
                }

                return (_tableIdentity);
            }
        }

        /// <summary>
        /// Same search order as TableIdentity but not cached and with no ROW_NUMBER step: for a
        /// Query or Table source with neither Identity nor Integer columns it returns null, and an
        /// Integer column with an empty name is returned here although TableIdentity passes it
        /// over.
        /// </summary>
        public DataTableColumnVO TableIdentityColumn
        {
            get
            {
                // 1. Busca coluna explicitamente marcada como Identity
                var identityCol = Columns.Find(c => c.DataType == DataLoadColumnDataType.Identity);
                if (identityCol != null)
                    return identityCol;
                
                // 2. Para tabelas query/SQL
                if (this.SourceType == DataTableSourceType.Query || this.SourceType == DataTableSourceType.Table)
                {
                    // Busca primeira coluna tipo Integer
                    var fallback = Columns.Find(c => c.DataType == DataLoadColumnDataType.Integer);
                    return fallback;
                }
                
                return null;
            }
        }

        public int Code { get; set; }
        /// <summary>
        /// Code 0, which the constructor sets, is what marks a table as new.
        /// </summary>
        public bool IsNew
        {
            get
            {
                return Code == 0;
            }
        }
        /// <summary>
        /// The prefix depends on IsSystem: TableID "Sales" gives "DT_Sales", or "DT_sys_Sales" when
        /// IsSystem is true.
        /// </summary>
        public string TableName
        {
            get
            {
                if (IsSystem)
                    return "DT_sys_" + TableID;
                else
                    return "DT_" + TableID;
            }
        }

        /// <summary>
        /// Appends "_audit" to the name TableName would build, e.g. "DT_Sales_audit".
        /// </summary>
        public string TableAuditName
        {
            get
            {
                if(IsSystem)
                    return "DT_sys_" + TableID + "_audit";
                else
                    return "DT_" + TableID + "_audit";
            }
        }

        /// <summary>
        /// Built on TableName, so the system prefix carries over: "VW_DT_Sales" or
        /// "VW_DT_sys_Sales".
        /// </summary>
        public string ViewName
        {
            get
            {
                return "VW_" + TableName;
            }
        }

        /// <summary>
        /// Comes out as "VW_" plus TableAuditName, e.g. "VW_DT_Sales_audit".
        /// </summary>
        public string ViewAuditName
        {
            get
            {
                return ViewName + "_audit";
            }
        }

        public DataTableType Type { get; set; }
        /// <summary>
        /// Parent is held by reference, and clones share it; Childrens, Columns and Links start
        /// empty from the constructor.
        /// </summary>
        public DataTableVO Parent { get; set; }
        public List<DataTableVO> Childrens { get; set; }
        public List<DataTableColumnVO> Columns { get; set; }
        public List<DataTableLinkVO> Links { get; set; }
        public DataTableSourceType SourceType { get; set; }
        public string SourceData { get; set; }
        /// <summary>
        /// Has no setter, so it always returns the collection created with this instance.
        /// </summary>
        public DataTableSourceDataColumnCollectionVO SourceDataColumns => _sourceDataColumns;
        /// <summary>
        /// Query and Table sources count as read-only; the same two source types turn on the
        /// Integer and ROW_NUMBER identity fallbacks.
        /// </summary>
        public bool IsReadOnly => this.SourceType == DataTableSourceType.Query || this.SourceType == DataTableSourceType.Table;
        public bool UseDistinct { get; set; }
        public bool UseAudit { get; set; }
        public bool IsSystem { get; set; }
        public string SystemName { get; set; }
        public int? StorageCode { get; set; }
        public string StorageFolder { get; set;}

        private DataTableSourceDataColumnCollectionVO _sourceDataColumns = new DataTableSourceDataColumnCollectionVO();

        public DataTableVO()
        {
            Code = 0;
            Childrens = new List<DataTableVO>();
            Columns = new List<DataTableColumnVO>();
            Links = new List<DataTableLinkVO>();
        }

        /// <summary>
        /// Copies scalar properties and clones children, columns and links through their own Clone
        /// methods, but keeps the same Parent reference. The copy has its own empty source-data
        /// column collection and no cached identity, and equals the original because Code is
        /// copied.
        /// </summary>
        public DataTableVO Clone()
        {
            var result = new DataTableVO();
            result.Code = this.Code;
            result.Name = this.Name;
            result.TableID = this.TableID;
            result.Description = this.Description;
            result.DimensionID = this.DimensionID;
            result.Type = this.Type;
            result.SourceType = this.SourceType;
            result.SourceData = this.SourceData;
            result.UseDistinct = this.UseDistinct;
            result.UseAudit = this.UseAudit;
            result.IsSystem = this.IsSystem;
            result.SystemName = this.SystemName;
            result.StorageCode = this.StorageCode;
            result.StorageFolder = this.StorageFolder;

            foreach (var child in Childrens)
            {
                result.Childrens.Add(child.Clone());
            }

            foreach (var column in Columns)
            {
                result.Columns.Add(column.Clone());
            }

            foreach (var link in Links)
            {
                result.Links.Add(link.Clone());
            }

            if (this.Parent != null)
            {
                result.Parent = this.Parent;
            }

            return result;
        }

        /// <summary>
        /// A null dimension or "sk_" plus the dimension id means Id, the bare id means Name,
        /// anything else Attribute. With id "Product": "sk_Product" gives Id, "Product" gives Name,
        /// "Color" gives Attribute.
        /// </summary>
        public WebDataSelectorDimensionFieldType GetDimensionFieldType(DimensionVO dimension, string property)
        {
            if(dimension == null || property == $"sk_{dimension.getId()}")
            {
                return WebDataSelectorDimensionFieldType.Id;
            }
            else if(property == dimension.getId())
            {
                return WebDataSelectorDimensionFieldType.Name;
            }
            else
            {
                return WebDataSelectorDimensionFieldType.Attribute;
            }
        }


        /// <summary>
        /// Depth-first search through this table's links and then into each link's source table,
        /// except a link back to this table itself. The first match wins.
        /// </summary>
        public DataTableLinkVO GetDataLink(int linkCode)
        {
            foreach (var link in this.Links)
            {
                if (link.Code == linkCode)
                {
                    return link;
                }
                else
                {
                    if (link.SourceDataTable != null && link.SourceDataTable != this)
                    {
                        // The recursive call searches the source table's links and their sources
                        // in turn, so a link on table C is found from A through a chain A to B to
                        // C.
                        var sourceLink = link.SourceDataTable.GetDataLink(linkCode);
                        if (sourceLink != null)
                        {
                            return sourceLink;
                        }
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Compares only Code, so two new tables with Code 0 are equal; other must not be null,
        /// since its Code is read directly.
        /// </summary>
        public bool Equals(DataTableVO other)
        {
            return Code.Equals(other.Code);
        }

        // overriding the GetHashCode() method
        public override int GetHashCode()
        {
            // Code itself is the hash, which keeps it consistent with Equals.
            return Code;
        }

        /// <summary>
        /// Keeps Columns order and returns each column that is the lookup column of at least one
        /// hierarchy link; the hierarchy links are worked out once per call.
        /// </summary>
        public List<DataTableColumnVO> GetColumnsHierarchy()
        {
            var result = new List<DataTableColumnVO>();
            var linksHierarchy = GetLinksHierarchy();
            foreach (var column in Columns)
            {
                if (IsColumnHierarchy(column, linksHierarchy))
                {
                    result.Add(column);
                }
            }

            return result;
        }

        public List<DataTableLinkVO> GetLinksHierarchy()
        {
            var result = new List<DataTableLinkVO>();
            foreach (var link in Links)
            {
                if (IsLinkHierarchy(link))
                {
                    result.Add(link);
                }
            }

            return result;
        }

        /// <summary>
        /// A link is a hierarchy only if it is a DataTable link with exactly one lookup column and its
        /// source is this same instance. Reference equality is used, so a clone's links do not
        /// count as self-links of the original.
        /// </summary>
        public bool IsLinkHierarchy(DataTableLinkVO link)
        {
            if (link.Type != DataTableLinkType.DataTable)
            {
                return false;
            }

            if (link.LookupColumns.Count != 1)
            {
                return false;
            }

            return link.SourceDataTable == this;
        }

        /// <summary>
        /// True as soon as any hierarchy link uses this column; an empty link list gives false.
        /// </summary>
        private bool IsColumnHierarchy(DataTableColumnVO column, List<DataTableLinkVO> linksHierarchy)
        {
            foreach (var linkHierarchy in linksHierarchy)
            {
                if (IsColumnHierarchy(column, linkHierarchy))
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Index 0 is in range because IsLinkHierarchy admits only links with exactly one lookup
        /// column; the object casts force a reference comparison, so an equal-looking copy of the
        /// column does not match.
        /// </summary>
        private bool IsColumnHierarchy(DataTableColumnVO column, DataTableLinkVO linkHierarchy)
        {
            return (object)linkHierarchy.LookupColumns[0].Column == (object)column;
        }
    }
}
