using System;
using System.Globalization;

namespace MelveRo.Model.DTO.FormDTO
{
    /// <summary>
    /// Reads a whole number written as a JSON string ("12") and writes it back as a string.
    /// </summary>
    class ParseStringConverter : System.Text.Json.Serialization.JsonConverter<long>
    {
        public override long Read(ref System.Text.Json.Utf8JsonReader reader, Type typeToConvert, System.Text.Json.JsonSerializerOptions options)
        {
            return long.Parse(reader.GetString(), CultureInfo.InvariantCulture);
        }

        public override void Write(System.Text.Json.Utf8JsonWriter writer, long value, System.Text.Json.JsonSerializerOptions options)
        {
            writer.WriteStringValue(value.ToString(CultureInfo.InvariantCulture));
        }
    }
}
