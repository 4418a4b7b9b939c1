/*
 * An immutable column-name/value pair that reports one unmapped value, with value equality and a
 * custom JSON converter.
 */
using System;
using System.Text.Json.Serialization;
using MelveRo.Model.DTO.DataLoadDTO.SerializerHelper.Converters;

namespace MelveRo.Model.DTO.DataLoadDTO;

/// <summary>
/// Serialization goes through DataLoadMissingMappingValuesConverter rather than default property
/// handling, since the properties are get-only and set by the constructor.
/// </summary>
[JsonConverter(typeof(DataLoadMissingMappingValuesConverter))]
public class DataLoadMissingMappingValuesDTO : IEquatable<DataLoadMissingMappingValuesDTO>
{
	public string ColumnName { get; }

	public object Value { get; }

	public DataLoadMissingMappingValuesDTO(string columnName, object value)
	{
		ColumnName = columnName;
		Value = value;
	}

	public bool Equals(DataLoadMissingMappingValuesDTO? other)
	{
		if (other is null)
		{
			return false;
		}
		if (ReferenceEquals(this, other))
		{
			return true;
		}
		// Value.Equals uses the runtime type's own equality, so a boxed int 1 and a boxed long 1
		// are not equal; both ColumnName and Value must be non-null here.
		return ColumnName.Equals(other.ColumnName) && Value.Equals(other.Value);
	}

	public override bool Equals(object? obj)
	{
		return Equals(obj as DataLoadMissingMappingValuesDTO);
	}

	public override int GetHashCode()
	{
		// Combines the same two fields that Equals compares, so equal pairs get equal hashes.
		return HashCode.Combine(ColumnName, Value);
	}

	public static bool operator ==(DataLoadMissingMappingValuesDTO? m1, DataLoadMissingMappingValuesDTO? m2)
	{
		if (m1 is null)
		{
			return m2 is null;
		}
		return m1.Equals(m2);
	}

	public static bool operator !=(DataLoadMissingMappingValuesDTO? m1, DataLoadMissingMappingValuesDTO? m2)
	{
		return !(m1 == m2);
	}
}
