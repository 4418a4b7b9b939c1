/*
 * Describes a link from a source data table to a dimension of an application, through lookup
 * columns, description columns and dimension property names. Clone makes a new, uncoded link, and
 * the Contains overloads test whether a column or property id is already used as a lookup. The two
 * naming helpers build display text for a property by reading the application list and a cube
 * cache keyed by application code.
 */
using Torvadex.Torvadex.VO.Administration;
using System;
using System.Collections.Generic;

namespace Torvadex.Torvadex.VO.DataLoad
{
    [Serializable]
    public class DataTableLinkVO
    {
        public int Code { get; set; }
        public int? ApplicationCode { get; set; }
        public string DimensionID { get; set; }
        public string ColumnName { get; set; }
        public DataTableLinkType Type { get; set; }
        public bool Deleted { get; set; }
        public DataTableVO SourceDataTable { get; set; }
        public List<DataTableLinkLookupVO> LookupColumns { get; set; }
        public List<DataTableColumnVO> Descriptions { get; set; }
        public List<string> DimensionProperties { get; set; }

        /// <summary>
        /// A Code of 0 marks a link that has no stored code yet.
        /// </summary>
        public bool IsNew
        {
            get
            {
                return this.Code == 0;
            }
        }

        public DataTableLinkVO()
        {
            LookupColumns = new List<DataTableLinkLookupVO>();
            Descriptions = new List<DataTableColumnVO>();
            DimensionProperties = new List<string>();
            Deleted = false;
        }

        /// <summary>
        /// Code is not copied, so the copy reports IsNew. Each lookup is cloned, while Descriptions
        /// and DimensionProperties are new lists holding the same items, and SourceDataTable is
        /// shared.
        /// </summary>
        public DataTableLinkVO Clone()
        {
            DataTableLinkVO linkVO = new DataTableLinkVO();
            linkVO.ApplicationCode = this.ApplicationCode;
            linkVO.DimensionID = this.DimensionID;
            linkVO.ColumnName = this.ColumnName;
            linkVO.Type = this.Type;
            linkVO.SourceDataTable = this.SourceDataTable;
            linkVO.Deleted = this.Deleted;
            foreach (DataTableLinkLookupVO lookupColumn in LookupColumns)
            {
                linkVO.LookupColumns.Add(lookupColumn.Clone());
            }
            linkVO.Descriptions.AddRange(this.Descriptions);
            linkVO.DimensionProperties.AddRange(this.DimensionProperties);
            return linkVO;
        }

        /// <summary>
        /// Matches by Code when the column has a non-zero code and by Name otherwise, stopping at
        /// the first hit; with no lookups the result is false. Every lookup's LookupColumn must be
        /// set, or the loop throws.
        /// </summary>
        public bool Contains(DataTableColumnVO column)
        {
            bool ret = false;
            foreach (DataTableLinkLookupVO lookupColumn in LookupColumns)
            {
                if(column.Code != 0)
                    ret = lookupColumn.LookupColumn.Code == column.Code;
                else
                    ret = lookupColumn.LookupColumn.Name == column.Name;

                if (ret) return true;
            }
            return false;
        }

        /// <summary>
        /// Exact, case-sensitive match on LookupColumnID.
        /// </summary>
        public bool Contains(string property)
        {
            return LookupColumns.Find(col => col.LookupColumnID == property) != null;
        }

        /// <summary>
        /// Three cases: for a dimension with id "PRD", the text "sk_PRD" is returned as is, "PRD"
        /// returns the dimension name, and any other value is treated as an attribute id and
        /// returns that attribute's name.
        /// </summary>
        public string GetPropertyDimensionName(DimensionVO dimension, string property)
        {
            if (property == string.Format("sk_{0}", dimension.getId()))
            {
                return property;
            }
            if (property == dimension.getId())
            {
                return dimension.getName();
            }
            return dimension.GetAttributeById(property).getName();
        }

        /// <summary>
        /// Works on the link argument rather than this instance. It returns an empty string, with
        /// columnCode empty, unless the link has exactly one lookup, an ApplicationCode present in
        /// cubesCache, and a matching application in the list.
        /// </summary>
        public string GetPropertyColumnName(List<ApplicationVO> applications, Dictionary<int, CubeVO> cubesCache, DataTableLinkVO link, string property, out string columnCode)
        {
            columnCode = string.Empty;

            if (link.LookupColumns.Count != 1)
            {
                return string.Empty;
            }

            if (!link.ApplicationCode.HasValue || !cubesCache.ContainsKey(link.ApplicationCode.Value))
            {
                return string.Empty;
            }

            ApplicationVO application = applications.Find(a => a.Code == link.ApplicationCode.Value);
            if (application == null)
            {
                return string.Empty;
            }
            // The label uses the lookup's Column, not its LookupColumn. For link 3, column 8 and
            // property "PRD", columnCode becomes "3|8|PRD" and the label is "column name
            // (application - dimension - property name)".
            DimensionVO dimension = cubesCache[link.ApplicationCode.Value].GetDimensionById(link.DimensionID);
            DataTableColumnVO column = link.LookupColumns[0].Column;
            columnCode = string.Format("{0}|{1}|{2}", link.Code, column.Code, property);
            return string.Format("{0} ({1} - {2} - {3})", column.Name, application.Name, dimension.getName(), GetPropertyDimensionName(dimension, property));
        }
    }
}
