/*
 * Abstract base for data load definitions, holding identity, target table, source query, rows and
 * the source and load type. Subclasses decide how wide a new row is through NewRow. Static helpers
 * turn the source type into a fixed name and the load type into a localized word.
 */
using System;
using System.Collections.Generic;
using Torvadex.Torvadex.Resources;

namespace Torvadex.Torvadex.VO.DataLoad
{
    [Serializable]
    public abstract class DataLoadVO
    {
        public int Code { get; set; }
        public int ApplicationCode { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public string Repository { get; set; }
        public string TableName { get; set; }
        public string Query { get; set; }
        public bool IsInsert { get; set; }
        public List<DataLoadRowVO> Rows { get; set; }

        public DataLoadSourceType SourceType { get; set; }
        public DataLoadLoadType LoadType { get; set; }
        public string PackageOptions { get; set; }

        /// <summary>
        /// Rows starts as an empty list, so subclasses and callers can add to it without a null
        /// check.
        /// </summary>
        public DataLoadVO()
        {
            Rows = new List<DataLoadRowVO>();
        }

        /// <summary>
        /// Any value outside the three listed gives "ODBC".
        /// </summary>
        public static string DataLoadSourceTypeToString(DataLoadSourceType type)
        {
            switch (type)
            {
                case DataLoadSourceType.ODBC:
                    return "ODBC";
                case DataLoadSourceType.EXCEL:
                    return "EXCEL";
                case DataLoadSourceType.CSV:
                    return "CSV";
                default:
                    return "ODBC";
            }
        }

        /// <summary>
        /// The text comes from Message.getWord, so it depends on the loaded resources; any unlisted
        /// value gives the word for Table.
        /// </summary>
        public static string DataLoadLoadTypeToString(DataLoadLoadType type)
        {
            switch (type)
            {
                case DataLoadLoadType.Table:
                    return Message.getWord("Table");
                case DataLoadLoadType.Query:
                    return Message.getWord("Query");
                default:
                    return Message.getWord("Table");
            }
        }

        /// <summary>
        /// Implementations return a row whose value array has the width they choose.
        /// </summary>
        public abstract DataLoadRowVO NewRow();

        public abstract DataLoadRowVO NewRow(int count);
    }
}
