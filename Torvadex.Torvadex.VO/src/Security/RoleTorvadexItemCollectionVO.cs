using System;
using System.Collections.Generic;
using Torvadex.Torvadex.VO.Forms;
using

System.Xml.Serialization;


namespace Torvadex.Torvadex.VO.Security
{
	/// <summary>
	/// Keeps a list of items plus parallel arrays of key hashes, keys and items so lookups scan
	/// integers before comparing strings. The arrays are positional and must stay aligned with
	/// _innerList.
	/// </summary>
	[Serializable()]
	public class RoleTorvadexItemCollectionVO
	{
		#region PROPERTIES
		public List<RoleTorvadexItemVO> InnerList
		{
			get { return _innerList; }
			// Replacing the list rebuilds the key arrays so positional lookups stay aligned.
			set
			{
				_innerList = value;
				CreateDictionary();
			}
		}

		/// <summary>
		/// Total count of items in the collection.
		/// </summary>
		[XmlIgnore()]
		public int Count
		{
			get { return _innerList.Count; }
		}
		#endregion
		#region LOCAL PROPERTIES
		private List<RoleTorvadexItemVO> _innerList = new List<RoleTorvadexItemVO>();
		private List<string> _dictionaryKey = new List<string>();

		#region ARRAY
		private int[] _arrayHash = new int[0];
		private string[] _arrayKey = new string[0];
		private RoleTorvadexItemVO[] _arrayData = new RoleTorvadexItemVO[0];
		#endregion
		#endregion
		#region CONSTRUCTOR
		public RoleTorvadexItemCollectionVO()
		{
		}
		#endregion
		#region PUBLIC METHODS

		#region READ METHODS
		/// <summary>
		/// Linear scan returning the first item with that dimension, or null.
		/// </summary>
		public RoleTorvadexItemVO GetItem(string dimensionID)
		{
			foreach (RoleTorvadexItemVO item in this._innerList)
			{
				if (item.DimensionID == dimensionID)
				{
					return item;
				}
			}

			return null;
		}
		/// <summary>
		/// The caller supplies the hash of dimensionID. When isHashDimensionUnique is true, the
		/// first hash match is returned without comparing the strings.
		/// </summary>
		public RoleTorvadexItemVO GetItemDictionary(string dimensionID, int dimensionIDHash, bool isHashDimensionUnique)//Fast method using Array
		{
			int index = this.IndexOfArrayKey(dimensionID, dimensionIDHash, isHashDimensionUnique);
			if (index >= 0)
			{
				return this._arrayData[index];
			}
			return null;
		}

		public RoleTorvadexItemVO GetItem(int index)
		{
			if (index < 0 || index >= this.Count)
			{
				return null;
			}
			return this._innerList[index];
		}
		#endregion

		#region WRITE METHODS
		/// <summary>
		/// Add new element to collection
		/// </summary>
		/// <param name="dimensionID"></param>
		/// <param name="memberID"></param>
		/// <param name="relationship"></param>
		public bool Add(string dimensionID, int memberID, MemberRelationship relationship)
		{
			RoleTorvadexItemVO roleItem = new RoleTorvadexItemVO(dimensionID, memberID, relationship);
			this._innerList.Add(roleItem);
			// Must follow the list Add, because the entry position is taken from IndexOf in the
			// list.
			AddDictionaryEntry(dimensionID, roleItem);

			return true;
		}

		/// <summary>
		/// Elimina un item determinado del conjunto
		/// </summary>
		/// <param name="dimensionID"></param>
		public bool RemoveItem(string dimensionID)
		{
			foreach (RoleTorvadexItemVO item in this._innerList)
			{
				if (item.DimensionID == dimensionID)
				{
					// Returns right after removing, so modifying the list inside the foreach does
					// not throw.
					this._innerList.Remove(item);
					RemoveDictionaryEntry(dimensionID);
					return true;
				}
			}

			return false;
		}

		/// <summary>
		/// Elimina el item que corresponde a la posición indicada del conjunto
		/// </summary>
		/// <param name="index"></param>
		public bool RemoveItem(int index)
		{
			if (index < 0 || this._innerList.Count <= index)
			{
				return false;
			}

			this._innerList.RemoveAt(index);
			RemoveDictionaryEntry(index);

			return true;
		}

		/// <summary>
		/// Actualiza un item determinado del conjunto
		/// </summary>
		/// <param name="dimensionID"></param>
		/// <param name="memberID"></param>
		/// <param name="relationship"></param>
		public bool Update(string dimensionID, int memberID, MemberRelationship relationship)
		{
			foreach (RoleTorvadexItemVO item in this._innerList)
			{
				// Items are keyed by dimension; member and relationship are both replaced.
				if (item.DimensionID == dimensionID)
				{
					item.MemberID = memberID;
					item.MemberRelationShip = relationship;

					return true;
				}
			}

			return false;
		}
		/// <summary>
		/// Creates the dictionary.
		/// </summary>
		public void CreateDictionary()
		{
			// Rebuilds keys for every item by position; each AddDictionaryEntry also rebuilds the
			// arrays, so this costs quadratic time in the item count.
			this._dictionaryKey.Clear();
			foreach (RoleTorvadexItemVO item in this._innerList)
			{
				AddDictionaryEntry(item.DimensionID, item);
			}

			RebuildArrayKey();
		}
		#endregion

		#endregion

		#region PRIVATE METHODS

		#region DICTIONARY METHODS
		/// <summary>
		/// Inserta un nuevo item en el diccionario std
		/// </summary>
		/// <param name="dimensionID"></param>
		/// <param name="roleItem"></param>
		private void AddDictionaryEntry(string dimensionID, RoleTorvadexItemVO roleItem)
		{
			// The entry's position equals the item's index in _innerList; the key list is padded
			// with nulls up to that index.
			int num = this._innerList.IndexOf(roleItem);
			if (num < 0)
			{
				return;
			}

			while (this._dictionaryKey.Count <= num)
			{
				this._dictionaryKey.Add(null);
			}

			this._dictionaryKey[num] = dimensionID;

			RebuildArrayKey();
		}

		/// <summary>
		/// Elimina un item en especifico del diccionario std
		/// </summary>
		/// <param name="dimensionID"></param>
		private void RemoveDictionaryEntry(string dimensionID)
		{
			// Removes the first matching key string, which keeps positions aligned only if
			// dimension IDs are unique.
			this._dictionaryKey.Remove(dimensionID);
			RebuildArrayKey();
		}

		/// <summary>
		/// Elimina un item del diccionario std de acuerdo al indice pasado
		/// </summary>
		/// <param name="index"></param>
		private bool RemoveDictionaryEntry(int index)
		{
			if (this._dictionaryKey.Count < index)
			{
				return false;
			}

			this._dictionaryKey.RemoveAt(index);
			RebuildArrayKey();

			return true;
		}

		#endregion

		#region ARRAY METHODS

		/// <summary>
		/// Reconstruye el Arreglo con el diccionario std
		/// </summary>
		private void RebuildArrayKey()
		{
			// Every key must be non-null here, or GetHashCode throws.
			this._arrayHash = new int[this._dictionaryKey.Count];
			this._arrayKey = new string[this._dictionaryKey.Count];
			this._arrayData = new RoleTorvadexItemVO[this._dictionaryKey.Count];

			for (int i = 0; i < this._dictionaryKey.Count; i++)
			{
				string key = this._dictionaryKey[i];
				this._arrayHash[i] = key.GetHashCode();
				this._arrayKey[i] = key;
				this._arrayData[i] = this._innerList[i];
			}
		}

		/// <summary>
		/// Linear scan comparing hashes first; returns -1 when nothing matches.
		/// </summary>
		private int IndexOfArrayKey(string dimensionID, int dimensionIDHash, bool isHashDimensionUnique)
		{
			int[] hash = this._arrayHash;
			int hashLength = hash.Length;
			for (int index = 0; index < hashLength; index++)
			{
				if (hash[index] == dimensionIDHash)
				{
					if (isHashDimensionUnique == true)
					{
						return index;
					}
					else if (this._arrayKey[index] == dimensionID)
					{
						return index;
					}
				}
			}

			return -1;
		}
		#endregion

		#endregion
	}
}
