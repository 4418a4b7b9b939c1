/*
 * Stores an item's settings as named string values and converts them to and from typed values and
 * one flat string. Serialize joins each name and value with the pair delimiter, and the string
 * constructor splits such text back into pairs. A list is joined inside a single value with a
 * separate delimiter. Reading a missing name adds it, so reads can change what Serialize later
 * writes.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Newtonsoft.Json;

namespace Torvadex.Torvadex.VO.ETL
{
	public class PackageItemPropertyCollectionVO
	{
		#region Fields

		private const string DELIMITER_VALUES = "[(@@)]";
		/// <summary>
		/// Separates the entries of one list value. It is not a substring of the pair delimiter, so
		/// lists survive the outer split.
		/// </summary>
		private const string DELIMITER_LIST = "[(@)]";
		private List<PackageItemPropertyVO> _properties = new List<PackageItemPropertyVO>();

		#endregion

		#region Constructors

		public PackageItemPropertyCollectionVO(string values = null)
		{
			if (!string.IsNullOrEmpty(values))
			{
				Initialize(values);
			}
		}

		#endregion

		public void Initialize(string values)
		{
			Initialize(CreateDictionary(values));
		}

		public void Initialize(Dictionary<string, string> dictionary)
		{
			// Appends without checking names, so initializing twice with the same names leaves
			// duplicates. Find then returns the first one, and CreateDictionary throws on the
			// duplicate key.
			foreach (KeyValuePair<string, string> kvp in dictionary)
			{
				Create(kvp.Key, kvp.Value);
			}
		}

		public T Get<T>(string name)
		{
			return FromString<T>(Get(name));
		}

		public T Get<T>(string name, T valueDefault)
		{
			// The default is used and stored only when the name is missing; an existing value
			// wins.
			return FromString<T>(Get(name, ToString(valueDefault)));
		}

		private string Get(string name, string valueDefault = null)
		{
			PackageItemPropertyVO prop = Find(name);
			if (prop == null)
			{
				// Stores the default under the name, so the next read returns it even without a
				// Set.
				prop = Create(name, valueDefault);
			}
			return prop.Value;
		}

		public List<L> GetList<L>(string name)
		{
			return DeserializeList<L>(Get(name));
		}

		public void Set<T>(string name, T value)
		{
			Set(name, ToString(value));
		}

		private void Set(string name, string value)
		{
			PackageItemPropertyVO prop = Find(name);
			if (prop == null)
			{
				Create(name, value);
			}
			else
			{
				prop.Value = value;
			}
		}

		public void SetList<L>(string name, List<L> list)
		{
			Set(name, SerializeList<L>(name, list));
		}

		private PackageItemPropertyVO Create(string name, string value)
		{
			PackageItemPropertyVO prop = new PackageItemPropertyVO();
			prop.Name = name;
			prop.Value = value;
			_properties.Add(prop);
			return prop;
		}

		public Dictionary<string, string> CreateDictionary()
		{
			Dictionary<string, string> dictionary = new Dictionary<string, string>();
			foreach (PackageItemPropertyVO prop in _properties)
			{
				dictionary.Add(prop.Name, prop.Value);
			}
			return dictionary;
		}

		public string Serialize()
		{
			return CreateValue(CreateDictionary());
		}

		private PackageItemPropertyVO Find(string name)
		{
			return _properties.Find(p => p.Name == name);
		}

		private T FromString<T>(string value)
		{
			// Enums are parsed from their stored name or number. Other types go through
			// Convert.ChangeType with the current culture, matching the culture ToString uses when
			// values are stored.
			if (typeof(T).IsEnum && value != null)
			{
				return (T)Enum.Parse(typeof(T), value);
			}
			return (T)Convert.ChangeType(value, typeof(T));
		}

		private string ToString<T>(T value)
		{
			return value.ToString();
		}

		private List<L> DeserializeList<L>(string value)
		{
			List<L> list = new List<L>();
			if (string.IsNullOrEmpty(value))
			{
				return list;
			}
			
			// StringSplitOptions.None keeps empty entries, so for L = string, "a[(@)][(@)]b"
			// yields a, an empty string, and b.
			string[] parts = value.Split(new string[] { DELIMITER_LIST }, StringSplitOptions.None);
			foreach (string part in parts)
			{
				list.Add(FromString<L>(part));
			}
			return list;
		}

		private string SerializeList<L>(string name, List<L> list)
		{
			StringBuilder sb = new StringBuilder();
			foreach (L value in list)
			{
				if (sb.Length > 0)
				{
					sb.Append(DELIMITER_LIST);
				}
				sb.Append(ToString<L>(value));
			}
			return sb.ToString();
		}

		private Dictionary<string, string> CreateDictionary(string values)
		{
			Dictionary<string, string> dictionary = new Dictionary<string, string>();
			string[] parts = values.Split(new string[] { DELIMITER_VALUES }, StringSplitOptions.None);
			// Parts alternate name, value, so the text must split into an even count. For example,
			// "A[(@@)]1[(@@)]B[(@@)]x" gives A=1 and B=x.
			for (int i = 0; i < parts.Length; i += 2)
			{
				dictionary.Add(parts[i], parts[i + 1]);
			}
			return dictionary;
		}

		private string CreateValue(Dictionary<string, string> dictionary)
		{
			StringBuilder sb = new StringBuilder();
			foreach (KeyValuePair<string, string> kvp in dictionary)
			{
				if (sb.Length > 0)
				{
					sb.Append(DELIMITER_VALUES);
				}
				sb.Append(kvp.Key);
				sb.Append(DELIMITER_VALUES);
				sb.Append(kvp.Value);
			}
			return sb.ToString();
		}
	}
}
