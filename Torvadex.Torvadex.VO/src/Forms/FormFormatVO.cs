/*
 * Models a cell format as a tree of plain objects: number format, alignment, a font with effects,
 * four border sides, fill, size, order, level and indentation numbers, and separate font and fill
 * settings for read-only and calculated values. These objects are read and written with
 * Newtonsoft.Json. Every member is nullable or a reference type, except the effect flags, so a
 * missing JSON property stays null or false. Only the border line style has custom handling:
 * ParseBorderFormatConverter maps its JSON text to BorderFormatValues leniently, turning empty,
 * unknown or null input into null rather than failing.
 */
namespace Torvadex.Torvadex.VO.Forms
{
    using Newtonsoft.Json;
    using Newtonsoft.Json.Linq;
    using System;
    using System.Collections.Generic;
    using System.Linq;

    public class FormFormatVO
    {
        public string Number { get; set; }
        public Aligment Alignment { get; set; }
        public FormatFont Font { get; set; }
        public Border Border { get; set; }
        public Fill Fill { get; set; }
        public FormatSize Size { get; set; }
        public long? Order { get; set; }
        public long? Level { get; set; }
        public long? Indentation { get; set; }
        public Values Values { get; set; }
    }

    public class Aligment
    {
        public string Horizontal { get; set; }
        public string Vertical { get; set; }
    }

    public class Border
    {
        public BorderFormat Top { get; set; }
        public BorderFormat Left { get; set; }
        public BorderFormat Right { get; set; }
        public BorderFormat Bottom { get; set; }
    }

    public class BorderFormat
    {
        /// <summary>
        /// The converter handles reading. NullValueHandling.Ignore leaves LineStyle out of the
        /// output when it is null, so the converter's WriteJson runs only when there is a value.
        /// </summary>
        [JsonConverter(typeof(ParseBorderFormatConverter))]
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public BorderFormatValues? LineStyle { get; set; }
        public string LineColor { get; set; }
	}

	internal class ParseBorderFormatConverter : JsonConverter<BorderFormatValues?>
	{
        public override BorderFormatValues? ReadJson(JsonReader reader, Type objectType, BorderFormatValues? existingValue, bool hasExistingValue, JsonSerializer serializer)
		{
            // A JSON null gives null.
            if (reader.Value == null)
            {
                return null;
            }

            if (reader.TokenType == JsonToken.String)
            {
                string val = reader.Value.ToString();

                // An empty string also gives null rather than an error.
                if (String.IsNullOrEmpty(val))
                {
                    return null;
                }
                // "Simple" is accepted as another name for Single before the general parse.
                if (val == "Simple")
                {
                    return BorderFormatValues.Single;
                }

                // Other strings must match an enum member name exactly, since Enum.IsDefined is
                // case-sensitive. So "single" or an unknown name yields null instead of throwing.
                return TryParse<BorderFormatValues>(val, out BorderFormatValues result) ? result : (BorderFormatValues?)null;
            }
            // Non-string tokens, such as a number, go to the serializer's normal enum handling.
            return serializer.Deserialize<BorderFormatValues>(reader);
		}

        public override void WriteJson(JsonWriter writer, BorderFormatValues? value, JsonSerializer serializer)
		{
			// Serializes the value to a token first; an enum gives a scalar token, which is
			// written unchanged.
			JToken t = JToken.FromObject(value);

			if (t.Type != JTokenType.Object)
			{
				t.WriteTo(writer);
			}
			else
			{
                // For an object token, a "Keys" array of its property names is inserted as the
                // first property before writing, so {"a":1} becomes {"Keys":["a"],"a":1}.
                JObject o = (JObject)t;
                IList<string> propertyNames = o.Properties().Select(p => p.Name).ToList();
                o.AddFirst(new JProperty("Keys", new JArray(propertyNames)));
                o.WriteTo(writer);
            }
		}

		/// <summary>
		/// Returns true and the parsed value only when the string is non-null and names a defined
		/// member. Otherwise it returns false and default(TEnum), and it never throws.
		/// </summary>
		public bool TryParse<TEnum>(string value, out TEnum result) where TEnum : struct, IConvertible
		{
            bool validValue = value != null && Enum.IsDefined(typeof(TEnum), value);
            result = validValue ? (TEnum)Enum.Parse(typeof(TEnum), value) : default(TEnum);

            return validValue;
        }
	}

	public class Fill
    {
        public string BackgroundColor { get; set; }
    }

    public class FormatFont
    {
        public string FontFont { get; set; }
        public string Style { get; set; }
        public long? Size { get; set; }
        public string Color { get; set; }
        public Effects Effects { get; set; }
    }

    public class Effects
    {
        public bool Strikethrough { get; set; }
        public bool Superscript { get; set; }
        public bool Subscript { get; set; }
        public bool Underline { get; set; }
        public bool Overline { get; set; }
    }

    public class FormatSize
    {
        public string Width { get; set; }
        public string Height { get; set; }
    }

    public class Values
    {
        public FormatFont Font { get; set; }
        public ReadOnly ReadOnly { get; set; }
        public Calculated Calculated { get; set; }
    }

    public class ReadOnly
    {
        public FormatFont Font { get; set; }
        public Fill Fill { get; set; }
    }

    public class Calculated
    {
        public FormatFont Font { get; set; }
        public Fill Fill { get; set; }
    }
}
