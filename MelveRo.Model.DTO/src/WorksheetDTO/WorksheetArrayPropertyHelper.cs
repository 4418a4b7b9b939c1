/*
 * Keeps a comma-separated list of T, stored under one key of a caller's string dictionary, in step
 * with a typed in-memory list. The constructor parses the existing text into the list. Each Append
 * adds to the list, extends the text and writes it back into that same dictionary object, so the
 * caller sees each change at once.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace MelveRo.Model.DTO.WorksheetDTO
{
    public class WorksheetArrayPropertyHelper<T>
    {

        private readonly List<T> _buffer;
        private readonly StringBuilder _builder = new StringBuilder();
        private readonly string _key;
        private readonly Dictionary<string, string> _propertiesRef;
        private readonly Func<string, string>[] _stringParsers;

        public WorksheetArrayPropertyHelper(Dictionary<string, string> properties, string key, params Func<string, string>[] parsers)
        {
            _propertiesRef = properties;
            _key = key;

            _buffer = [];
            _stringParsers = parsers;

            if (_propertiesRef.TryGetValue(key, out string _str))
            {
                string str = _str;
                // Blank text leaves both the list and the builder empty, so the first Append
                // writes no leading comma.
                if (str.Trim().Length == 0) return;

                var parts = str.Split(',');
                var type = typeof(T);
                type = Nullable.GetUnderlyingType(type) ?? type; // convert to the nonnullable type when the value is nullable
                // Convert.ChangeType throws if a part can't be turned into T.
                foreach (var part in parts) _buffer.Add((T)Convert.ChangeType(part, type));
                // The stored text is kept, so later appends extend it instead of replacing it.
                _builder.Append(str);
            }
        }

        public string Key => _key;

        /// <summary>
        /// Example with T int and stored "1,2": Append(3) makes the text "1,2,3", and GetValues
        /// then returns [1,2,3].
        /// </summary>
        public void Append(T value)
        {
            _buffer.Add(value);
            // A comma goes before every value but the first.
            if (_buffer.Count > 1) _builder.Append(',');

            // Parsers run only on appended values, in the given order. A null value becomes an
            // empty string before they run.
            _builder.Append(EnsureStringValue(value));

            _propertiesRef[_key] = _builder.ToString();
        }

        public T[] GetValues()
        {
            return _buffer.ToArray();
        }

        private string EnsureStringValue(T value)
        {
            return ApplyStringOptions(value?.ToString() ?? string.Empty);
        }

        private string ApplyStringOptions(string value)
        {
            var result = value;
            foreach (var parser in _stringParsers)
                result = parser(result);
            
            return result;
        }

    }
}
