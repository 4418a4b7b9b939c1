/*
 * Converts BorderFormat values for System.Text.Json. An empty JSON string reads as a null border.
 * Any other value is buffered as a JsonDocument, and its raw text is deserialized as a
 * BorderFormat with the caller's options.
 */
using MelveRo.Infrastructure.Extension;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System;
using Torvadex.Torvadex.VO.Forms;

namespace MelveRo.Model.DTO.FormDTO
{
    class ParseBorderConverter : System.Text.Json.Serialization.JsonConverter<BorderFormat>
    {
        public static readonly ParseStringConverter Singleton = new ParseStringConverter();

        public override bool CanConvert(Type typeToConvert)
        {
            return typeToConvert == typeof(BorderFormat);
        }

        public override BorderFormat Read(ref System.Text.Json.Utf8JsonReader reader, Type typeToConvert, System.Text.Json.JsonSerializerOptions options)
        {
            if (reader.TokenType == System.Text.Json.JsonTokenType.String && string.IsNullOrEmpty(reader.GetString()))
            {
                return null;
            }
            else
            {
                using (var jsonDocument = System.Text.Json.JsonDocument.ParseValue(ref reader))
                {
                    var jsonObject = jsonDocument.RootElement;
                    return System.Text.Json.JsonSerializer.Deserialize<BorderFormat>(jsonObject.GetRawText(), options);
                }
            }
        }

        public override void Write(System.Text.Json.Utf8JsonWriter writer, BorderFormat value, System.Text.Json.JsonSerializerOptions options)
        {
            var type = value.GetType();
            // Passing value.GetType() instead of BorderFormat writes the members of a derived
            // runtime type too.
            System.Text.Json.JsonSerializer.Serialize(writer, value, type, options);
        }
    }
}
