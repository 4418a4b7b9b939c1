/*
 * Turns a form value object into JSON text with System.Text.Json and back. Serialize can first
 * clear three reference properties on the form, then both directions use options with a generic
 * converter registered for two collection types. Because of that converter, any property of either
 * type is always written as JSON null and comes back as default on read, so those collections
 * never travel through this JSON. New options are built on each call, so no serializer state is
 * shared.
 */
using System;
using System.Text.Json;
using System.Text.Json.Serialization;
using Torvadex.Torvadex.VO.Administration;
using Torvadex.Torvadex.VO.Forms;

namespace MelveRo.Model.DTO.FormDTO
{
  public class FormConverter<T> : JsonConverter<T>
  {
    /// <summary>
    /// With the default CanConvert this runs only when typeToConvert is T, so IsNull holds and the
    /// value is dropped: an incoming JSON object is skipped so the reader ends past it, and
    /// default(T) is returned.
    /// </summary>
    public override T Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
    {
      if (!IsNull(typeToConvert))
        return JsonSerializer.Deserialize<T>(ref reader, options);
      if (reader.TokenType == JsonTokenType.StartObject)
        reader.Skip();
      return default(T);
    }

    /// <summary>
    /// Returns true only when typeToConvert is exactly T, the type this converter instance was
    /// built for.
    /// </summary>
    private bool IsNull(Type typeToConvert)
    {
      if (typeof(T) == typeToConvert)
        return true;
      return false;
    }

    /// <summary>
    /// IsNull(typeof(T)) is always true, so every value of T, including one that is not null, is
    /// written as JSON null.
    /// </summary>
    public override void Write(Utf8JsonWriter writer, T value, JsonSerializerOptions options)
    {
      if (IsNull(typeof(T)))
      {
        writer.WriteNullValue();
        return;
      }
      JsonSerializer.Serialize(writer, value, options);
    }
  }

  public static class FormConverter
  {
    /// <summary>
    /// Registers converters for MemberCalculatedCollectionVO and FormCollectionVO, so properties of
    /// these types are written as null and read as default.
    /// </summary>
    private static JsonSerializerOptions CreateOptions()
    {
      return new JsonSerializerOptions
      {
        Converters =
                {
                    new FormConverter<MemberCalculatedCollectionVO>(),
                    new FormConverter<FormCollectionVO>()
                }
      };
    }

    public static string Serialize(Torvadex.Torvadex.VO.Forms.FormVO form, bool clean = true)
    {
      // Clearing changes the caller's form object itself, so after a call with clean true its
      // Forms, MembersCalculated and FormDimensionRelationship stay null.
      if (clean)
      {
        form.Forms = null;
        form.MembersCalculated = null;
        form.FormDimensionRelationship = null;
      }
      return JsonSerializer.Serialize(form, CreateOptions());
    }
    /// <summary>
    /// Uses the same converters, so any MemberCalculatedCollectionVO or FormCollectionVO property
    /// in the JSON comes back as default.
    /// </summary>
    public static Torvadex.Torvadex.VO.Forms.FormVO Deserialize(string value)
    {
      return JsonSerializer.Deserialize<Torvadex.Torvadex.VO.Forms.FormVO>(value, CreateOptions());
    }
  }
}
