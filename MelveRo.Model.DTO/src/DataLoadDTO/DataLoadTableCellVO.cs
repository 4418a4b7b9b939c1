/*
 * Defines the abstract base for data-load table cells, with cloning left to subclasses and a
 * static comparison that treats two cells as equal only when both are null, or both are the same
 * direct subclass with equal Value contents.
 */
using System;
using MelveRo.Infrastructure.DTO;
using MelveRo.Infrastructure.Extension;

namespace MelveRo.Model.DTO.DataLoadDTO
{
    public abstract class DataLoadTableCellVO
    {
        public abstract DataLoadTableCellVO Clone();

        public static bool CellsEquals(dynamic first, dynamic second)
        {
            // Exactly one null argument makes the cells unequal.
            if (first == null ^ second == null)
                return false;

            if (first == null && second == null)
                return true;

            if (first.GetType() != second.GetType())
                return false;

            // Only classes deriving directly from this base pass, so a grandchild type fails even
            // when compared with itself.
            if (first.GetType().BaseType != typeof(DataLoadTableCellVO))
                return false;

            if (first.Value == null ^ second.Value == null)
                return false;

            if (first.Value == null && second.Value == null)
                return true;

            // The comparison type comes from the first value alone, and the second value is
            // converted to it.
            Type valueType = first.Value.GetType();

            if (valueType == typeof(String))
            {
                return Convert.ToString(first.Value) == Convert.ToString(second.Value);
            }
            else if (valueType == typeof(Nullable<Int32>) || valueType == typeof(Int32))
            {
                return Convert.ToInt32(first.Value) == Convert.ToInt32(second.Value);
            }
            else if (valueType == typeof(Nullable<Decimal>) || valueType == typeof(Decimal))
            {
                return Convert.ToDecimal(first.Value) == Convert.ToDecimal(second.Value);
            }
            else if (valueType == typeof(Nullable<DateTime>) || valueType == typeof(DateTime))
            {
                return Convert.ToDateTime(first.Value) == Convert.ToDateTime(second.Value);
            }

            // Any other value type throws instead of returning false.
            throw new NotImplementedException(string.Format("Type not supported by {0}", first.GetType()));
        }
    }
}
