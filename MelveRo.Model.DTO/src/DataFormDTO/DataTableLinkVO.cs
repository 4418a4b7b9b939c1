/*
 * Describes a link from a column to a dimension or a source data table. It holds lookup column
 * pairs, description columns and dimension property names, and the constructor starts all three
 * lists empty. Clone copies the lists element by element and shares or replaces the source table.
 * The two Contains overloads search the lookup pairs, one by column and one by lookup ID.
 */
using MelveRo.Infrastructure.Extension;
using System;
using System.Collections.Generic;
using System.Linq;

namespace MelveRo.Model.DTO.DataFormDTO
{
    /// <summary>
    /// Value Object DataTableLinkVO
    /// </summary>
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
        /// Uses the same rule as the column: a code of zero or less means the link has not been
        /// stored.
        /// </summary>
        public bool IsNew => Code <= 0;

        public DataTableLinkVO()
        {
            LookupColumns = new List<DataTableLinkLookupVO>();
            Descriptions = new List<DataTableColumnVO>();
            DimensionProperties = new List<string>();
            Deleted = false;
        }

        /// <summary>
        /// Lookups, descriptions and property names are copied, but SourceDataTable is not cloned.
        /// The copy shares this link's table unless a sourceDataTable is passed in, which then
        /// replaces it.
        /// </summary>
        public DataTableLinkVO Clone(DataTableVO sourceDataTable = null)
        {
            return new DataTableLinkVO
            {
                ApplicationCode = this.ApplicationCode,
                DimensionID = this.DimensionID,
                ColumnName = this.ColumnName,
                Type = this.Type,
                SourceDataTable = sourceDataTable ?? this.SourceDataTable,
                Deleted = this.Deleted,
                LookupColumns = this.LookupColumns?.Select(lookup => lookup.Clone()).ToList(),
                Descriptions = this.Descriptions?.Select(description => description.Clone()).ToList(),
                Code = this.Code,
                DimensionProperties = this.DimensionProperties != null ? new List<string>(this.DimensionProperties) : null
            };
        }

        /// <summary>
        /// Returns false for an empty list. Every lookup must have a non-null LookupColumn, or the
        /// comparison throws NullReferenceException.
        /// </summary>
        public bool Contains(DataTableColumnVO column)
        {
            bool result = false;
            foreach (DataTableLinkLookupVO lookup in LookupColumns)
            {
                // A column with a nonzero Code is matched by code. A column with Code 0, such as a
                // new one, is matched by Name, so a new "Amount" column finds a lookup whose
                // column is named "Amount".
                if (column.Code != default(int))
                {
                    result = lookup.LookupColumn.Code == column.Code;
                }
                else
                {
                    result = lookup.LookupColumn.Name == column.Name;
                }

                // Stops at the first match; otherwise the next lookup would overwrite the result.
                if (result)
                {
                    break;
                }
            }

            return result;
        }

        /// <summary>
        /// Compares property with each LookupColumnID by ordinal string equality, so a null
        /// property matches a lookup whose ID is null.
        /// </summary>
        public bool Contains(string property)
        {
            return LookupColumns.Find(col => col.LookupColumnID == property) != null;
        }
    }

}
