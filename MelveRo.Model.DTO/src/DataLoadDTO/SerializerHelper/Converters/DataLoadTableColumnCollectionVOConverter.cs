/*
 * Reads and writes a DataLoadTableColumnCollectionVO as a plain JSON array. Each element is handed
 * to the serializer as a DataLoadTableColumnVO with the same options. Read requires the reader to
 * start on '[' and steps through one element at a time until ']'.
 */
#nullable enable
using System;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace MelveRo.Model.DTO.DataLoadDTO.SerializerHelper.Converters
{
    /// <summary>
    /// Converts the instance of <see cref="DataLoadTableColumnCollectionVO"/> between JSON and POCO.
    /// </summary>
    public class DataLoadTableColumnCollectionVOConverter : JsonConverter<DataLoadTableColumnCollectionVO>
    {
        public override DataLoadTableColumnCollectionVO? Read(ref Utf8JsonReader reader, Type typeToConvert,
            JsonSerializerOptions options)
        {
            if (reader.TokenType != JsonTokenType.StartArray) throw new JsonException();
            var data = new DataLoadTableColumnCollectionVO();
            // Moves from '[' onto the first element's first token. For an empty array this is
            // already ']', so the loop is skipped and an empty collection is returned.
            reader.Read();
            while (reader.TokenType != JsonTokenType.EndArray)
            {
                // Deserialize leaves the reader on the element's last token, so the following Read
                // is needed to reach the next element or ']'. A JSON null element is added as
                // null.
                data.Add(JsonSerializer.Deserialize<DataLoadTableColumnVO>(ref reader, options)!);
                reader.Read();
            }

            return data;
        }

        public override void Write(Utf8JsonWriter writer, DataLoadTableColumnCollectionVO value, JsonSerializerOptions options)
        {
            writer.WriteStartArray();
            foreach (var item in value)
            {
                JsonSerializer.Serialize(writer, item, options);
            }

            writer.WriteEndArray();
        }
    }
}
