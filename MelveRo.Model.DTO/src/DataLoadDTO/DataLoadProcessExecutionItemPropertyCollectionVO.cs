/*
 * A string-keyed property bag of untyped values, with helpers that lazily create typed lists and
 * dictionaries under a name and append to them.
 */
using System.Collections.Generic;

namespace MelveRo.Model.DTO.DataLoadDTO;

public class DataLoadProcessExecutionItemPropertyCollectionVO
{
	private readonly Dictionary<string, object> _properties = new Dictionary<string, object>();

	/// <summary>
	/// Adding an existing name overwrites its value instead of throwing.
	/// </summary>
	public void Add(string name, object value)
	{
		if (_properties.ContainsKey(name))
		{
			_properties[name] = value;
		}
		else
		{
			_properties.Add(name, value);
		}
	}

	/// <summary>
	/// A missing name yields default(T); a stored value of another type makes the cast throw
	/// InvalidCastException.
	/// </summary>
	public T? Get<T>(string name)
	{
		if (!_properties.ContainsKey(name))
		{
			return default(T);
		}
		return (T)_properties[name];
	}

	/// <summary>
	/// The first call for a name creates a List&lt;T&gt;; later calls must use the same T or the
	/// cast fails.
	/// </summary>
	public void AppendToList<T>(string listName, T value)
	{
		if (!_properties.ContainsKey(listName))
		{
			_properties.Add(listName, new List<T>());
		}
		((List<T>)_properties[listName]).Add(value);
	}

	/// <summary>
	/// Dictionary.Add throws if the key is already present under this name.
	/// </summary>
	public void AppendToDictionary<TK, TV>(string dictionaryName, TK key, TV value) where TK : notnull
	{
		if (!_properties.ContainsKey(dictionaryName))
		{
			_properties.Add(dictionaryName, new Dictionary<TK, TV>());
		}
		((Dictionary<TK, TV>)_properties[dictionaryName]).Add(key, value);
	}
}
