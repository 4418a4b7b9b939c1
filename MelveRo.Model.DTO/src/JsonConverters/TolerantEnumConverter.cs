using System;
using System.Linq;
using Newtonsoft.Json;

namespace MelveRo.Model.DTO.JsonConverters
{
    /// <summary>
    /// Reads an enum from its name (any case) or its number, and never throws: a null, an unknown
    /// name or an undefined number gives the member named Unknown, or else the default value (null
    /// for a nullable enum). Writes the member name.
    /// </summary>
    public class TolerantEnumConverter : JsonConverter
    {
        public override bool CanConvert(Type objectType)
        {
            return (Nullable.GetUnderlyingType(objectType) ?? objectType).IsEnum;
        }

        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            bool isNullable = Nullable.GetUnderlyingType(objectType) != null;
            Type enumType = Nullable.GetUnderlyingType(objectType) ?? objectType;

            if (reader.TokenType == JsonToken.String)
            {
                string name = Enum.GetNames(enumType).FirstOrDefault(n => string.Equals(n, (string)reader.Value, StringComparison.OrdinalIgnoreCase));
                if (name != null)
                    return Enum.Parse(enumType, name);
            }
            else if (reader.TokenType == JsonToken.Integer)
            {
                object value = Enum.ToObject(enumType, reader.Value);
                if (Enum.IsDefined(enumType, value))
                    return value;
            }

            string unknown = Enum.GetNames(enumType).FirstOrDefault(n => string.Equals(n, "Unknown", StringComparison.OrdinalIgnoreCase));
            if (unknown != null)
                return Enum.Parse(enumType, unknown);

            return isNullable ? null : Activator.CreateInstance(enumType);
        }

        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            writer.WriteValue(value.ToString());
        }
    }
}
