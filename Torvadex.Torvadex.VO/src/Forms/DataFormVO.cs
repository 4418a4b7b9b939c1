/*
 * Holds the definition of a data form: its identity, its place in a folder hierarchy, the source
 * data table and three collections of column entries (Columns, Pages, Orders). It also holds
 * paging settings, row-editing permissions, rules and format groups. FullName and IsRoot build the
 * form's path from the Parent link. Clone copies the form by cloning each column, page, order and
 * rule. Equal compares two forms by their table code and by the column-level content of the three
 * collections, position by position.
 */
using Torvadex.Torvadex.VO.DataLoad;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Torvadex.Torvadex.VO.Forms
{

    [Serializable]
    [DataContract]
    public class DataFormVO
    {
        [DataMember]
        public int? Code { get; set; }

        [DataMember]
        public int ApplicationCode { get; set; }

        [DataMember]
        public string UserCode { get; set; }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public string Description { get; set; }

        [DataMember]
        public bool Folder { get; set; }

        [DataMember]
        public int? ParentCode { get; set; }

        [DataMember]
        public DataTableVO DataTable { get; set; }

        [DataMember]
        public DataFormFilterCollectionVO Columns { get; set; } 

        [DataMember]
        public DataFormFilterCollectionVO Pages { get; set; }

        [DataMember]
        public XMLVO XML { get; set; }

        [DataMember]
        public int RowsPerPage { get; set; }

        [DataMember]
        public bool Pagination { get; set; }

        /// <summary>
        /// This link is used only to build the path. It is neither a data member nor serialized to
        /// XML, so after deserialization it is null and the form counts as root until it is set
        /// again.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public FormVO Parent { get; set; }

        [System.Xml.Serialization.XmlIgnore]
        public bool IsRoot 
        {
            get { return Parent == null; }
        }

        /// <summary>
        /// Builds the form's path. Without a parent the result is a slash followed by Name. With a
        /// parent it is the value of Parent.XML.getXmlName() followed directly by Name, with no
        /// separator added here, so Parent.XML must be non-null. A folder gets a trailing slash: a
        /// root folder named Sales yields "/Sales/", and a root form named Budget yields "/Budget".
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public string FullName
        {
            get
            {
                System.Text.StringBuilder sb = new System.Text.StringBuilder();
                if (Parent == null)
                {
                    sb.AppendFormat("/{0}", this.Name);
                }
                else
                {
                    sb.AppendFormat("{0}{1}", Parent.XML.getXmlName(), this.Name);
                }

                if (this.Folder) { sb.Append("/"); }

                return sb.ToString();
            }
        }

        /// <summary>
        /// Get and Set Table Total Pages
        /// </summary>
        [DataMember]
        public int TotalPages { get; set; }

        /// <summary>
        /// Get and Set CanInsertRows
        /// </summary>
        [DataMember]
        public bool CanInsertRows { get; set; }

        /// <summary>
        /// Get and Set CanRemoveRows
        /// </summary>
        [DataMember]
        public bool CanRemoveRows { get; set; }

        /// <summary>
        /// Get and Set CanUpdateRows
        /// </summary>
        [DataMember]
        public bool CanUpdateRows { get; set; }

        /// <summary>
        /// Get and Set DataTableCode
        /// </summary>
        [DataMember]
        public int DataTableCode { get; set; }

        /// <summary>
        /// Get and Set DimensionID
        /// </summary>
        [DataMember]
        public string DimensionID { get; set; }

        /// <summary>
        /// Get and Set SerializedColumns
        /// </summary>
        [DataMember]
        public String SerializedColumns { get; set; }

        /// <summary>
        /// Desabilita o load de todas as colunas da Linkedlist
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public bool DisableColumnLinkedList { get; set; }

        /// <summary>
        /// Orders
        /// </summary>
        [DataMember]
        public DataFormFilterCollectionVO Orders { get; set; }

        /// <summary>
        /// Campo para controlar se deve ou não utilizar o distinct
        /// </summary>
        [DataMember]
        public bool UseDistinct { get; set; }

        /// <summary>
        /// EnableOData
        /// </summary>
        [DataMember]
        public bool EnableOData { get; set; }

        /// <summary>
        /// Code RowContent
        /// </summary>
        [DataMember]
        public long? RowContentCode { get; set; }

        /// <summary>
        /// Lista de regras
        /// </summary>
        [DataMember]
        public List<DataFormRuleVO> Rules { get; set; }

        /// <summary>
        /// Lista de grupos que possuem a formatação
        /// </summary>
        [DataMember]
        public List<int> FormatGroups { get; set; }

        /// <summary>
        /// Starts with empty Columns, Pages, Orders, Rules and FormatGroups, so Clone and the
        /// comparison methods can iterate and add to them. Other defaults are 5000 rows per page
        /// with pagination off, all three row-editing permissions allowed, and OData off.
        /// </summary>
        public DataFormVO()
        {
            Columns = new DataFormFilterCollectionVO();
            Pages = new DataFormFilterCollectionVO();
            Orders = new DataFormFilterCollectionVO();
            this.Pagination = false;
            this.RowsPerPage = 5000;
            this.CanInsertRows = true;
            this.CanRemoveRows = true;
            this.CanUpdateRows = true;
            this.EnableOData = false;
            this.Rules = new List<DataFormRuleVO>();
            this.FormatGroups = new List<int>();
        }

        /// <summary>
        /// Builds a copy of the form structure. The data table is copied through its own Clone, and
        /// every column, page, order and rule is cloned. Format group numbers are copied into the
        /// new list. XML and Parent are assigned by reference, so the copy shares those objects
        /// with the source. isImport is passed unchanged to each entry's Clone.
        /// </summary>
        public DataFormVO Clone(bool isImport)
        {
            DataFormVO data = new DataFormVO();
            data.Code = this.Code;
            data.ApplicationCode = this.ApplicationCode;
            data.UserCode = this.UserCode;
            data.Name = this.Name;
            data.Description = this.Description;
            data.Folder = this.Folder;
            data.ParentCode = this.ParentCode;
            
            data.DataTable = this.DataTable != null ? this.DataTable.Clone() : null;            
            // Columns and Pages are iterated without a null check, so both must be non-null here.
            // Orders, Rules and FormatGroups are checked below.
            foreach (DataFormFilterVO column in this.Columns)
            {
                data.Columns.Add(column.Clone(isImport));
            }

            foreach (DataFormFilterVO page in this.Pages)
            {
				data.Pages.Add(page.Clone(isImport));
            }

            if (this.Orders != null)
            {
                foreach (DataFormFilterVO order in this.Orders)
                {
                    data.Orders.Add(order.Clone(isImport));
                }
            }

            data.XML = this.XML;
            data.RowsPerPage = this.RowsPerPage;
            data.Pagination = this.Pagination;
            data.Parent = this.Parent;
            data.TotalPages = this.TotalPages;
            data.CanInsertRows = this.CanInsertRows;
            data.CanRemoveRows = this.CanRemoveRows;
            data.CanUpdateRows = this.CanUpdateRows;
            data.DataTableCode = this.DataTableCode;
            data.DimensionID = this.DimensionID;
            data.SerializedColumns = this.SerializedColumns;
            data.DisableColumnLinkedList = this.DisableColumnLinkedList;
            data.UseDistinct = this.UseDistinct;
            data.EnableOData = this.EnableOData;
            data.RowContentCode = this.RowContentCode;
            if (this.Rules != null)
            {
                foreach (DataFormRuleVO rule in this.Rules)
                {
                    data.Rules.Add(rule.Clone());
                }
            }
            if (this.FormatGroups != null)
            {
                foreach (int formatGroup in this.FormatGroups)
                {
                    data.FormatGroups.Add(formatGroup);
                }
            }

            return data;
        }

        /// <summary>
        /// Returns true when both forms use the same DataTableCode and their Columns, Pages and
        /// Orders match entry by entry, in the same order. Names, permissions, rules and other
        /// settings are not compared. The count checks run first because the helper loops over the
        /// argument's count and indexes the other collection with it. obj must not be null.
        /// </summary>
        public bool Equal(DataFormVO obj)
        {
            if (obj.DataTableCode != this.DataTableCode) { return false; }
            if (obj.Columns.Count != this.Columns.Count) { return false; }
            if (obj.Pages.Count != this.Pages.Count) { return false; }
            // The null-conditional makes a null Orders compare as a null count. If both are null
            // the check passes, and the helper then treats the two null collections as equal. One
            // null against any collection fails, since null is not equal even to 0.
            if (obj.Orders?.Count != this.Orders?.Count) { return false; }

            if (!Equal(obj.Columns, this.Columns)){ return false; }
            if (!Equal(obj.Pages, this.Pages)) { return false; }
            if (!Equal(obj.Orders, this.Orders)) { return false; }

            return true;
        }

        /// <summary>
        /// Compares two collections of equal length, position by position. Two entries match when
        /// three fields agree. Their DataTableColumn is null on both sides or equal by its Equals.
        /// Their Filter strings are equal under ordinal comparison. Their FilterDimension is null
        /// on both sides, or the argument's dimension reports IsEqual with this one's. No other
        /// field is checked, so a change in width, decimals or read-only state still leaves two
        /// forms equal.
        /// </summary>
        private bool Equal(DataFormFilterCollectionVO objFilters, DataFormFilterCollectionVO thisFilters)
        {
            // Two null collections count as equal; a null against a non-null one does not.
            if (objFilters == null && thisFilters == null) { return true; }
            if (objFilters == null && thisFilters != null) { return false; }
            if (objFilters != null && thisFilters == null) { return false; }

            for (int i = 0; i < objFilters.Count; i++)
            {
                DataFormFilterVO objData = objFilters[i];
                DataFormFilterVO thisData = thisFilters[i];

                // The two columns must both be present or both be absent before Equals is called
                // on them.
                if (!((objData.DataTableColumn != null && thisData.DataTableColumn != null) || (objData.DataTableColumn == null && thisData.DataTableColumn == null))) { return false; }

                if (objData.DataTableColumn != null)
                {
                    if (!objData.DataTableColumn.Equals(thisData.DataTableColumn)) { return false; }
                }

                if (objData.Filter != thisData.Filter) { return false; }

                if (!((objData.FilterDimension == null && thisData.FilterDimension == null) || (objData.FilterDimension != null && objData.FilterDimension.IsEqual(thisData.FilterDimension)))) { return false; }
            }

            return true;
        }

        /// <summary>
        /// Returns the index of the first column whose DataTableColumnCode matches. It returns null
        /// when there is no data table, when the table's type is not DataTableType.DataTable, or
        /// when nothing matches. For example, with column codes [7, 12, 12], looking up 12 returns
        /// 1.
        /// </summary>
        public int? GetColumnIndexByDataTableColumnCode(int dataTableColumnCode)
        {
            if (this.DataTable == null) { return null; }
            if (this.DataTable.Type != DataTableType.DataTable) { return null; }

            for (int i = 0; i < this.Columns.Count; i++)
            {
                if (this.Columns[i].DataTableColumnCode == dataTableColumnCode)
                {
                    return i;
                }
            }

            return null;
        }
    }
}
