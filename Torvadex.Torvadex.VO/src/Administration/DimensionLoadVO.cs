/*
 * Maps each DimensionLoadColumnType to two strings used when loading dimensions: a display text
 * fetched from Message.getWord with a fixed key, and a fixed code that begins with '@'. Both
 * static methods switch over the same five values. Any other value returns String.Empty, so
 * callers get an empty string rather than an exception for a type the switch does not list.
 */
using Torvadex.Torvadex.VO;
using System;
using System.Xml.Serialization;

namespace Torvadex.Torvadex.VO.Administration
{
    public class DimensionLoadVO
    {
        public static String GetDimensionLoadColumnTypeDescription(DimensionLoadColumnType type)
        {
            switch (type)
            {
                case DimensionLoadColumnType.Id:
                    return global::Torvadex.Torvadex.Resources.Message.getWord("Id");

                case DimensionLoadColumnType.ParentId:
                    return global::Torvadex.Torvadex.Resources.Message.getWord("ParentCode");

                case DimensionLoadColumnType.Name:
                    return global::Torvadex.Torvadex.Resources.Message.getWord("Name");

                case DimensionLoadColumnType.Attribute:
                    return global::Torvadex.Torvadex.Resources.Message.getWord("Attribute");

                case DimensionLoadColumnType.FlagBelongs:
                    return global::Torvadex.Torvadex.Resources.Message.getWord("FlagBelongs");

                default:
                    return String.Empty;
            }
        }

        public static String GetDimensionLoadColumnTypeCode(DimensionLoadColumnType type)
        {
            switch (type)
            {
                case DimensionLoadColumnType.Id:
                    return "@ID";

                case DimensionLoadColumnType.ParentId:
                    return "@ParentID";

                case DimensionLoadColumnType.Name:
                    return "@Name";

                case DimensionLoadColumnType.Attribute:
                    return "@";

                case DimensionLoadColumnType.FlagBelongs:
                    return "@FlagBelongs";

                default:
                    return String.Empty;
            }
        }
    }
}
