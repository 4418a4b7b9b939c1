/*
 * Converts a DataTable to and from a JSON object holding a Columns array of name and type pairs
 * and a Rows array of value arrays. Write emits columns before rows. Read builds the columns
 * first, then types each row value by the column at its position, so it needs Columns to come
 * before Rows in the input.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace MelveRo.Model.DTO.JsonConverters
{
    /// <summary>
    /// Writes and reads a DataTable with its column metadata:
    /// {"Columns":[{"Name":"id","DataType":"System.Int32"}],"Rows":[[1],[null]]}.
    /// DBNull is written as null. With forceColumnTypeAsString every column is declared
    /// System.String and its values are written as invariant-culture text.
    /// </summary>
    public class DataTableWithColumnsMetadataConverter : JsonConverter<DataTable>
    {
        private readonly bool _forceColumnTypeAsString;

        public DataTableWithColumnsMetadataConverter(bool forceColumnTypeAsString)
        {
            _forceColumnTypeAsString = forceColumnTypeAsString;
        }

        public override void Write(Utf8JsonWriter writer, DataTable value, JsonSerializerOptions options)
        {
            writer.WriteStartObject();
            writer.WriteStartArray("Columns");
            foreach (DataColumn column in value.Columns)
            {
                writer.WriteStartObject();
                writer.WriteString("Name", column.ColumnName);
                // When forced, every column is declared System.String, matching the text written
                // for each value below.
                writer.WriteString("DataType", _forceColumnTypeAsString ? typeof(string).FullName : column.DataType.FullName);
                writer.WriteEndObject();
            }
            writer.WriteEndArray();

            writer.WriteStartArray("Rows");
            foreach (DataRow row in value.Rows)
            {
                writer.WriteStartArray();
                foreach (var item in row.ItemArray)
                {
                    // Null and DBNull both become JSON null. Other values become invariant text
                    // when forced, or are serialized by their runtime type: an int 5 writes 5, or
                    // "5" when forced.
                    if (item == null || item is DBNull)
                        writer.WriteNullValue();
                    else if (_forceColumnTypeAsString)
                        writer.WriteStringValue(Convert.ToString(item, CultureInfo.InvariantCulture));
                    else
                        JsonSerializer.Serialize(writer, item, item.GetType(), options);
                }
                writer.WriteEndArray();
            }
            writer.WriteEndArray();
            writer.WriteEndObject();
        }

        public override DataTable Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
        {
            // Read starts on the object's opening token.
            if (reader.TokenType != JsonTokenType.StartObject)
                throw new JsonException("A data table must be a JSON object.");

            var dataTable = new DataTable();
            // Runs until the closing brace; each pass reads a property name, then moves onto its
            // value.
            while (reader.Read() && reader.TokenType == JsonTokenType.PropertyName)
            {
                var propertyName = reader.GetString();
                reader.Read();
                if (propertyName == "Columns")
                {
                    // Each DataType is resolved by full type name, and a name Type.GetType cannot
                    // resolve falls back to string: "System.Int32" gives an int column.
                    foreach (var column in JsonSerializer.Deserialize<List<Dictionary<string, string>>>(ref reader, options))
                        dataTable.Columns.Add(column["Name"], Type.GetType(column["DataType"], false) ?? typeof(string));
                }
                else if (propertyName == "Rows")
                {
                    // Each outer read lands on a row's StartArray or on the EndArray that closes
                    // Rows.
                    while (reader.Read() && reader.TokenType == JsonTokenType.StartArray)
                    {
                        var values = new object[dataTable.Columns.Count];
                        // Values fill by position: JSON null becomes DBNull, anything else is
                        // deserialized as that column's type, and a row shorter than the columns
                        // leaves its trailing slots null.
                        for (int i = 0; reader.Read() && reader.TokenType != JsonTokenType.EndArray; i++)
                            values[i] = reader.TokenType == JsonTokenType.Null
                                ? DBNull.Value
                                : JsonSerializer.Deserialize(ref reader, dataTable.Columns[i].DataType, options);
                        dataTable.Rows.Add(values);
                    }
                }
                else
                {
                    // Unknown properties are skipped, nested content included.
                    reader.Skip();
                }
            }
            return dataTable;
        }
    }
}
