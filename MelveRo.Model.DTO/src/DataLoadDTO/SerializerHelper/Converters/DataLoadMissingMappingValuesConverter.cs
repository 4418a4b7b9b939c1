#nullable enable
using System;
using System.Globalization;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace MelveRo.Model.DTO.DataLoadDTO.SerializerHelper.Converters
{
    /// <summary>
    /// Converts the instance of <see cref="DataLoadMissingMappingValuesDTO"/> between JSON and POCO.
    /// </summary>
    public class DataLoadMissingMappingValuesConverter : JsonConverter<DataLoadMissingMappingValuesDTO>
    {
        /// <summary>
        /// Reads an object written by Write. "_valueTypeName" must come before "Value", because the
        /// value is read right after the type name.
        /// </summary>
        public override DataLoadMissingMappingValuesDTO Read(ref Utf8JsonReader reader, Type typeToConvert,
            JsonSerializerOptions options)
        {
            string? columnName = null;
            object? value = null;
            while (reader.Read())
            {
                if (reader.TokenType == JsonTokenType.EndObject)
                {
                    return new DataLoadMissingMappingValuesDTO(columnName, value);
                }

                if (reader.TokenType == JsonTokenType.PropertyName)
                {
                    var propertyName = reader.GetString();
                    // Moves from the property name onto its value, so each branch below reads the
                    // value directly.
                    reader.Read();
                    if (propertyName.Equals("_valueTypeName", StringComparison.InvariantCultureIgnoreCase))
                    {
                        var valueTypeName = reader.GetString();
                        reader.Read();

                        // We are now positioned on the "Value" property name.
                        // Move forward so we are positioned on the value.
                        reader.Read();

                        // We are now positioned on the value   
                        var underlyingValue = JsonSerializer.Deserialize<JsonElement>(reader.GetString()!).ToString();
                        // The names match Type.Name as written by Write, such as "Int32" or
                        // "Decimal". Any other name keeps the value as a string.
                        switch (valueTypeName)
                        {
                            case "Int32":
                                value = Convert.ToInt32(underlyingValue);
                                break;
                            case "DateTime":
                                value = Convert.ToDateTime(underlyingValue);
                                break;
                            case "Decimal":
                                // Uses the invariant culture so "12.5" parses as twelve and a half
                                // whatever the server locale is.
                                value = Convert.ToDecimal(underlyingValue, CultureInfo.InvariantCulture);
                                break;
                            default:
                                value = underlyingValue;
                                break;
                        }

                        // The type name and the "Value" property have both been read here, so the
                        // column name check is skipped.
                        continue;
                    }
                        

                    // Other property names are ignored. If no column name is found, it stays null.
                    if (propertyName.Equals("ColumnName", StringComparison.InvariantCultureIgnoreCase))
                        columnName = reader.GetString();
                }
            }

            // Reached only when the input ends before the object's closing brace.
            throw new JsonException(
                $"Can't deserialize object of type: {typeToConvert}");
        }

        public override void Write(Utf8JsonWriter writer, DataLoadMissingMappingValuesDTO value, JsonSerializerOptions options)
        {
            // Value must not be null. Its runtime type name is written so that Read can rebuild
            // the same type.
            var type = value.Value.GetType();

            writer.WriteStartObject();
            writer.WriteString("ColumnName", value.ColumnName);
            writer.WriteString("_valueTypeName", type.Name);
            // The value is first serialized to JSON text and then stored as a string. A string
            // "abc" is stored as "\"abc\"", which Read decodes back to abc. The decimal 12.5
            // is stored as "12.5".
            writer.WriteString("Value", JsonSerializer.Serialize(value.Value));
            writer.WriteEndObject();
        }
    }
}
