using System.Text;
using System.Text.RegularExpressions;

namespace MelveRo.Infrastructure.Extension
{
    /// <summary>
    /// Detects the csv properties (delimiter, header) and the number culture ( pt or en formatted values )
    /// </summary>
    public static partial class CsvCultureDetector
    {
        private const string _separatorTag = "sep=";
        private const string _culturePT = "pt";
        private const string _cultureEN = "en";

        private const string _defaultTextQualifier = "\"";
        /// <summary>
        /// The first entry of delimiters is the fallback, so changing its order changes the
        /// default.
        /// </summary>
        private static string DefaultDelimiter => delimiters[0];
        private static readonly string[] delimiters = new[] { ";", "," };

        /// <summary>
        /// Matches values with a decimal part using either "." or "," (e.g. "1.234,56" or "3.5"); a
        /// plain integer such as "42" does not match, so integer-only first rows count as a header.
        /// </summary>
        [GeneratedRegex(@"^-?\s*(R\$|\$|€)?\s*((\d{1,3}([.,]\d{3})*)|\d+)?[.,]\d+$", RegexOptions.CultureInvariant)]
        private static partial Regex NumericValueRegex();

        /// <summary>
        /// Only a comma decimal part matches, with optional dot thousand groups: "1.234,5" and
        /// "12," match, while "1,234.5" does not.
        /// </summary>
        [GeneratedRegex(@"^-?\s*(R\$|\$|€)?\s*(\d{1,3}(\.\d{3})*|\d+)\,\d*$")]
        private static partial Regex FormattedNumberPT();

        private static readonly Regex _formattedNumberPT = FormattedNumberPT();
        private static readonly Regex _numberRegexCompiled = NumericValueRegex();

        public static Dictionary<string, string> GetProperties(IEnumerable<string> rows)
        {
            // A list input is reused as is; any other sequence is enumerated once into a list so
            // rows can be indexed.
            var sample = rows as IList<string> ?? rows.ToList();
            if (sample?.Count == 0)
                throw new ArgumentException("Input rows must not be empty.", nameof(rows));

            // Order matters: the header check needs the delimiter, and culture detection needs
            // both to know which rows to skip.
            var delimiter = DetectDelimiter(sample, _defaultTextQualifier);
            var hasHeader = DetectHeader(sample, delimiter);
            var culture = DetectCulture(sample, delimiter, hasHeader);

            return new Dictionary<string, string>
            {
                { "Format", "delimited" },
                { "Header", hasHeader.ToString().ToLowerInvariant() },
                { "TextQualifier", _defaultTextQualifier }, // by default it will be always dqouble qoute
                { "ColumnDelimiter", delimiter }, 
                { "Culture", culture }
            };
        }

        private static bool HasSeparatorTag(IList<string> sample)
            => sample[0].StartsWith(_separatorTag);

        private static string DetectDelimiter(IList<string> sample, string textQualifier)
        {
            // Check if the sample has a separator tag defined at the first row ( as you see at excel exports as csv ) e.g sep=,
            if (HasSeparatorTag(sample))
            {
                var delimiterTag = sample[0];
                var indexStart = _separatorTag.Length;
                var length = delimiterTag.Length - indexStart;
                // Everything after "sep=" is the delimiter, so "sep=;" gives ";" and a bare "sep="
                // gives an empty delimiter.
                return delimiterTag.Substring(indexStart, length);
            }

            // Try to identify the delimiter by a consistent occurrence on the last two rows
            // with a single row, the delimiter with the most occurrences is used
            var line = sample.Count > 0
                ? sample.Count - 1
                : 0;

            var previousLine = line > 0
                ? line - 1
                : line;

            if (previousLine != line)
            {
                foreach (var delimiter in delimiters)
                {
                    int countCurrent = CountOccurrences(sample[line], delimiter, textQualifier);
                    int countPrevious = CountOccurrences(sample[previousLine], delimiter, textQualifier);

                    // The first delimiter in array order with an equal, non-zero count on both
                    // rows wins, so ";" is preferred over "," on a tie.
                    if (countCurrent == countPrevious && countCurrent > 0)
                        return delimiter;
                }
            }
            else
            {
                var delimiterCount = new List<(string Delimiter, int Count)>(delimiters.Length);

                foreach (var delimiter in delimiters)
                {
                    var count = CountOccurrences(sample[line], delimiter, textQualifier);

                    if (count > 0)
                        delimiterCount.Add((delimiter, count));
                }

                if (delimiterCount.Count > 0)
                    return delimiterCount.OrderByDescending(x => x.Count).First().Delimiter;
            }

            return DefaultDelimiter;
        }


        // Helper method to count occurrences while respecting text qualifiers
        private static int CountOccurrences(string input, string delimiter, string textQualifier)
        {
            int count = 0;

            // Check if the line has a text qualifier, it will not consider delimiters inside qualifiers
            bool insideQualifier = false;
            int qualifierLength = textQualifier.Length;

            // Quote toggling is checked before the delimiter at each position, so a delimiter
            // inside quotes is never counted and an unclosed quote hides the rest of the line.
            for (int i = 0; i <= input.Length - delimiter.Length;)
            {
                if (qualifierLength > 0 && i <= input.Length - qualifierLength &&
                    input.AsSpan(i, qualifierLength).SequenceEqual(textQualifier))
                {
                    insideQualifier = !insideQualifier;
                    i += qualifierLength;
                    continue;
                }

                if (!insideQualifier && input.AsSpan(i, delimiter.Length).SequenceEqual(delimiter))
                {
                    count++;
                    i += delimiter.Length;
                }
                else
                {
                    i++;
                }
            }

            return count;
        }

        private static string DetectCulture(IList<string> sample, string delimiter, bool hasHeader)
        {
            var headerIndex = 0;
            // A "sep=" line shifts data rows by one, in addition to the header row.
            var addSeparatorValue = HasSeparatorTag(sample) ? 1 : 0;

            // skip separator tag and header ( if has)
            if (hasHeader)
                headerIndex++;

            headerIndex += addSeparatorValue;

            // detect the culture on the remaining rows, the first pt formatted number decides
            for (int i = headerIndex; i < sample.Count; i++)
            {
                var row = sample[i];

                var columns = GetRowColumns(row, delimiter);

                foreach (var column in columns)
                {
                    var columnValue = column.Trim();

                    // Any single pt-shaped value in any data row decides pt; otherwise the result
                    // is en, including when there are no data rows.
                    if (_formattedNumberPT.IsMatch(columnValue))
                        return _culturePT;
                }
            }

            return _cultureEN;
        }

        private static bool DetectHeader(IList<string> sample, string delimiter)
        {
            // Considering the separator tag if it exist and assuming that the first row is the header if it has a line separator tag at the first row ( will be evaluated at the next row )
            var line = HasSeparatorTag(sample) && sample.Count > 1
                ? 1
                : 0;

            // Verify if has any formatted number at the first row ( excluding the separator tag )
            var headerFields = sample[line].Split(delimiter);
            foreach (var field in headerFields)
            {
                // One decimal-shaped field in the first row is enough to treat it as data.
                if (_numberRegexCompiled.IsMatch(field))
                    return false;  // if succesuflly find a numeric value on the first record, it will assume that it will not have a header

            }

            return true; // will assume that have a header
        }

        private static List<string> GetRowColumns(string row, string columnDelimiter)
        {
            var columns = new List<string>();
            var currentField = new StringBuilder();

            for (int i = 0; i < row.Length; i++)
            {
                currentField.Append(row[i]);
                // The field is rebuilt as a string per character, so cost grows with the square of
                // the field length.
                var currentValue = currentField.ToString();

                // handle text qualifiers if any
                if (!string.IsNullOrEmpty(_defaultTextQualifier))
                {
                    if (currentValue.StartsWith(_defaultTextQualifier))
                    {
                        // inside a qualified text, wait for the closing qualifier ( qualifier + message + qulifier) and then strip both qualifiers
                        if (currentValue.Length < _defaultTextQualifier.Length * 2 || !currentValue.EndsWith(_defaultTextQualifier))
                        {
                            continue;
                        }

                        // Stripping the quotes means a field such as "a;" ends in the delimiter
                        // and is split at the next check.
                        remove();
                    }
                }

                if (currentValue.EndsWith(columnDelimiter))
                {
                    var fieldValue = currentValue.Substring(0, currentValue.Length - columnDelimiter.Length);
                    columns.Add(fieldValue);
                    currentField = new StringBuilder();
                }
            }

            // handle last column without a delimitier at the last character
            if (currentField.Length > 0)
            {
                columns.Add(currentField.ToString());
            }

            return columns;

            void remove()
            {
                currentField.Remove(0, _defaultTextQualifier.Length);
                currentField.Remove(currentField.Length - _defaultTextQualifier.Length, _defaultTextQualifier.Length);
            }
        }
    }
}
