/*
 * Gives typed read and write access to named entries of a string dictionary that the caller owns.
 * Each Property keeps that dictionary and one key, so a value set through the helper is written
 * into the same dictionary and a later read parses the stored text back. Helpers built on one
 * dictionary see each other's changes.
 */
using System;
using System.Collections.Generic;
using System.Globalization;

namespace MelveRo.Model.DTO.WorksheetDTO
{
    /// <summary>
    /// Typed access to the options of a worksheet source, kept as text in a shared properties
    /// dictionary: reading an option parses its entry, writing it rewrites the entry.
    /// </summary>
    public class WorksheetSourcePropertyHelper
    {
        /// <summary>
        /// The handler class a worksheet calls when a cell is updated.
        /// </summary>
        public const string PPCWorksheetCellUpdated = "PPCWorksheetCellUpdated";

        /// <summary>
        /// Each option is bound to its fixed key; the dictionary is held by reference, and a
        /// missing key only shows when a value is read.
        /// </summary>
        public WorksheetSourcePropertyHelper(Dictionary<string, string> properties)
        {
            Store = new Property<bool>(properties, "store");
            Lazy = new Property<bool>(properties, "lazy");
            CanRemoveRows = new Property<bool>(properties, "canRemoveRows");
            CanInsertRows = new Property<bool>(properties, "canInsertRows");
            ClassCellUpdated = new Property<string>(properties, "classCellUpdated");
            HasAudit = new Property<bool>(properties, "hasAudit");
            Readonly = new Property<bool>(properties, "readonly");
            Column = new Property<int>(properties, "column");
            ColumnsStart = new Property<int>(properties, "columnsStart");
            Formatting = new Property<bool>(properties, "formatting");
            Offset = new Property<int>(properties, "offset");
            Row = new Property<int>(properties, "row");
            Expandable = new Property<bool>(properties, "expandable");
            ExpandableRows = new Property<bool>(properties, "expandableRows");
            RowsStart = new Property<int>(properties, "rowsStart");
        }

        public Property<bool> Store { get; }
        public Property<bool> Lazy { get; }
        public Property<bool> CanRemoveRows { get; }
        public Property<bool> CanInsertRows { get; }
        public Property<string> ClassCellUpdated { get; }
        public Property<bool> HasAudit { get; }
        public Property<bool> Readonly { get; }
        public Property<int> Column { get; }
        public Property<int> ColumnsStart { get; }
        public Property<bool> Formatting { get; }
        public Property<int> Offset { get; }
        public Property<int> Row { get; }
        public Property<bool> Expandable { get; }
        public Property<bool> ExpandableRows { get; }
        public Property<int> RowsStart { get; }

        /// <summary>
        /// One option: its entry holds invariant text, booleans in lower case ("true").
        /// </summary>
        public class Property<T>
        {
            /// <summary>
            /// Shared with the caller and with the other options.
            /// </summary>
            private readonly Dictionary<string, string> _properties;
            private readonly string _key;

            public Property(Dictionary<string, string> properties, string key)
            {
                _properties = properties;
                _key = key;
            }

            public T Value
            {
                get
                {
                    // A missing key gives default(T): false, 0 or null. Stored text is converted
                    // with the invariant culture, so "12" reads as 12 and "True" or "false" read
                    // as booleans; text that does not parse throws.
                    return _properties.TryGetValue(_key, out string text) ? (T)Convert.ChangeType(text, typeof(T), CultureInfo.InvariantCulture) : default;
                }
                set
                {
                    // Setting adds or overwrites the entry. Booleans are written lower case
                    // because Convert.ToString would give "True"; other values use invariant text,
                    // so 12 is stored as "12".
                    _properties[_key] = value is bool flag ? (flag ? "true" : "false") : Convert.ToString(value, CultureInfo.InvariantCulture);
                }
            }
        }
    }
}
