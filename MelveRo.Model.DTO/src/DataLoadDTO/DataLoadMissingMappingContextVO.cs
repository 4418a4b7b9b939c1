/*
 * A set-like value object that holds the distinct column/value pairs making up one missing-mapping
 * context. Values enter through AddValue, which skips duplicates, and JSON deserialization fills
 * the private list in place. Equality compares the two collections as unordered sets, and the hash
 * sums the item hashes so that order does not matter.
 */
using System;
using System.Collections.Generic;
using System.Text.Json.Serialization;

namespace MelveRo.Model.DTO.DataLoadDTO;

public class DataLoadMissingMappingContextVO : IEquatable<DataLoadMissingMappingContextVO>
{
	/// <summary>
	/// JsonInclude lets the serializer reach the private field, and Populate makes it add into the
	/// list created by the constructor rather than replace it.
	/// </summary>
	[JsonInclude]
	[JsonObjectCreationHandling(JsonObjectCreationHandling.Populate)]
	private readonly List<DataLoadMissingMappingValuesDTO> _context;

	public IReadOnlyList<DataLoadMissingMappingValuesDTO> Context => _context;

	public DataLoadMissingMappingContextVO()
	{
		_context = new List<DataLoadMissingMappingValuesDTO>();
	}

	public void AddValue(DataLoadMissingMappingValuesDTO contextValue)
	{
		// Contains relies on DataLoadMissingMappingValuesDTO.Equals, so a pair with the same
		// column name and equal value is stored only once.
		if (!_context.Contains(contextValue))
		{
			_context.Add(contextValue);
		}
	}

	public bool Equals(DataLoadMissingMappingContextVO? other)
	{
		if (other is null)
		{
			return false;
		}
		if (ReferenceEquals(this, other))
		{
			return true;
		}
		// Checking the count first keeps the membership loop one-directional: with equal sizes and
		// no duplicates, every other value found here means both hold the same set.
		if (_context.Count != other._context.Count)
		{
			return false;
		}
		foreach (DataLoadMissingMappingValuesDTO otherValue in other._context)
		{
			// Find returns null when no element matches, which signals that this value is absent
			// here.
			if (_context.Find((DataLoadMissingMappingValuesDTO value) => value.Equals(otherValue)) is null)
			{
				return false;
			}
		}
		return true;
	}

	public override bool Equals(object? obj)
	{
		return Equals(obj as DataLoadMissingMappingContextVO);
	}

	public override int GetHashCode()
	{
		// Order-independent combination, matching Equals, which ignores order.
		int result = 0;
		foreach (DataLoadMissingMappingValuesDTO item in _context)
		{
			// unchecked lets the sum wrap on overflow instead of throwing; hashes 3 and 5 give 8
			// in either order.
			result = unchecked(result + item.GetHashCode());
		}
		return result;
	}

	public static bool operator ==(DataLoadMissingMappingContextVO? m1, DataLoadMissingMappingContextVO? m2)
	{
		if (m1 is null)
		{
			return m2 is null;
		}
		return m1.Equals(m2);
	}

	public static bool operator !=(DataLoadMissingMappingContextVO? m1, DataLoadMissingMappingContextVO? m2)
	{
		return !(m1 == m2);
	}
}
