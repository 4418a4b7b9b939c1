/*
 * Describes one column or filter entry of a data form: its table column, filter text, dimension
 * filter, linked column names, display settings and security options. Each entry can hold further
 * entries of the same type in Orders. Data contract serialization covers only members marked
 * DataMember, and computed members are also kept out of XML serialization. Clone walks the whole
 * structure and recurses into each nested order, so copying one entry copies every level below it.
 */
using Torvadex.Torvadex.VO.DataLoad;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Torvadex.Torvadex.VO.Forms
{
    [Serializable]
    [DataContract]
    public class DataFormFilterVO
    {
        [DataMember]        
        public string Code { get; set; }

        [DataMember]        
        public DataTableColumnVO DataTableColumn { get; set; }

        [DataMember]        
        public string Filter { get; set; }
        
        [DataMember]        
        public FormFilterVO FilterDimension { get; set; }

        [DataMember]        
        public List<string> FilterColumns { get; set; }

        [DataMember]        
        public List<string> FilterColumnLink { get; set; }

        [DataMember]        
        public int Decimals { get; set; }

        /// <summary>
        /// The width lives in this private serialized field, because the ColumnWidth property is
        /// not itself a data member. DataContractSerializer skips constructors and field
        /// initializers when it rebuilds an object, so a width missing from the data arrives as 0,
        /// and Width handles that case.
        /// </summary>
        [DataMember]        
        private int _columnWidth = 30;

        public int ColumnWidth
        {
            get
            {
                return _columnWidth;
            }
            set
            {
                this._columnWidth = value;
            }
        }
        
        /// <summary>
        /// Returns ColumnWidth times 7, using 30 when the stored width is zero or negative. For
        /// example, ColumnWidth 20 gives 140, and ColumnWidth 0 or -5 gives 30*7 = 210. The
        /// property has no DataMember and is excluded from XML, so it is never serialized.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]        
        public int Width
        {
            get 
            {
                int width = this.ColumnWidth;

                if (width <= 0)
                {
                    width = 30;
                }

                return width*7;                
            }
        }

        [DataMember]        
        public bool ReadOnly { get; set; }

        [DataMember]        
        public int? LinkDataFormCode { get; set; }
        
        [DataMember]        
        public int DataTableColumnCode { get; set; }

        [DataMember]        
        public FormTableNodeAlignment Alignment { get; set; }

        [DataMember]        
        public int NumberToOpenDrop { get; set; }

        [DataMember]        
        public bool AllowDimensionMemberSearch { get; set; }

        [DataMember]        
        public bool Decrescent { get; set; }

        [DataMember]        
        public int? DataTableColumnHierarchyCode { get; set; }

        [DataMember]        
        public string DisplayName { get; set; }

        [DataMember]        
        public int FieldWidth { get; set; }

        [DataMember]        
        public bool ApplyUserSecurity { get; set; }

        [DataMember]
        public string ColumnUserSecurity { get; set; }

        [DataMember]        
        public DataFormFilterCollectionVO Orders { get; set; }

        [DataMember]        
        public string DefaultValue { get; set; }

        /// <summary>
        /// Defaults are width 30, 2 decimals, undefined alignment and NumberToOpenDrop 3. Orders
        /// starts as an empty collection, so the clone built in Clone can be added to without a
        /// check. FilterColumns and FilterColumnLink stay null until they are assigned.
        /// </summary>
        public DataFormFilterVO()
        {
            this._columnWidth = 30;
            this.Decimals = 2;
            this.Alignment = FormTableNodeAlignment.Undefined;
            this.NumberToOpenDrop = 3;
            this.Orders = new DataFormFilterCollectionVO();
        }

        /// <summary>
        /// Column, dimension filter, list fields and nested orders are copied so the clone does not
        /// share them. Decimals, Alignment, DisplayName and FieldWidth are copied as well.
        /// </summary>
        public DataFormFilterVO Clone(bool isImport)
        {
            DataFormFilterVO filter = new DataFormFilterVO();

            filter.Code = this.Code;

            if (this.DataTableColumn != null)
            {
                filter.DataTableColumn = this.DataTableColumn.Clone(isImport);
            }

            filter.Filter = this.Filter;

            if (this.FilterDimension != null)
            {
                filter.FilterDimension = this.FilterDimension.Clone();
            }

            if (this.FilterColumns != null)
            {
                filter.FilterColumns = new List<string>();
                foreach (string c in this.FilterColumns)
                {
                    filter.FilterColumns.Add(c);
                }
            }

            if (this.FilterColumnLink != null)
            {
                filter.FilterColumnLink = new List<string>();
                foreach (string c in this.FilterColumnLink)
                {
                    filter.FilterColumnLink.Add(c);
                }
            }

            // Orders has a public setter and can be null on the source, so it is checked. The
            // clone's Orders always exists because its constructor creates it. Each nested order
            // is cloned with the same isImport flag, so the recursion reaches every level.
            if (this.Orders != null)
            {
                foreach (DataFormFilterVO order in this.Orders)
                {
                    filter.Orders.Add(order.Clone(isImport));
                }
            }

            filter.NumberToOpenDrop = this.NumberToOpenDrop;
            filter.Decimals = this.Decimals;
            filter.Alignment = this.Alignment;
            filter.DisplayName = this.DisplayName;
            filter.FieldWidth = this.FieldWidth;

            // ColumnWidth is copied through the property, so a zero or negative stored width is
            // copied as it is. The fallback to 30 happens only when Width is read.
            filter.ColumnWidth = this.ColumnWidth;
            filter.ReadOnly = this.ReadOnly;
            filter.AllowDimensionMemberSearch = this.AllowDimensionMemberSearch;
            filter.LinkDataFormCode = this.LinkDataFormCode;
            filter.DataTableColumnCode = this.DataTableColumnCode;
            filter.Decrescent = this.Decrescent;
            filter.DataTableColumnHierarchyCode = this.DataTableColumnHierarchyCode;
            filter.ApplyUserSecurity = this.ApplyUserSecurity;
            filter.ColumnUserSecurity = this.ColumnUserSecurity;
            filter.DefaultValue = this.DefaultValue;

            return filter;
        }
    }
}
