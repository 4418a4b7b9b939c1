using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace Torvadex.Torvadex.VO.Administration
{
	/// <summary>
	/// Linked List Data.
	/// </summary>
	[Serializable]
	[DataContract]
	public class LinkedListItemVO
	{
		/// <summary>
		/// Gets or sets the item code.
		/// </summary>
		[DataMember]
		public Int32 Code { get; set; }

		/// <summary>
		/// Gets or sets the linked list code.
		/// </summary>
		[DataMember]
		public Int32 LinkedListCode { get; set; }

		/// <summary>
		/// Gets or sets the description.
		/// </summary>
		[DataMember]
		public String Description { get; set; }

		/// <summary>
		/// Gets or sets the order.
		/// </summary>
		[DataMember]
		public String Order { get; set; }
	}

	/// <summary>
	/// Linked List Data.
	/// </summary>
	[Serializable]
	[DataContract]
	public class LinkedListVO
	{
		public LinkedListVO()
		{
			this.MappingCode = new Dictionary<int, string>();
			this.LinkedListItems = new List<LinkedListItemVO>();
			this._cacheValue = new Dictionary<String, Nullable<Decimal>>();
		}


		#region Serializable data.

		/// <summary>
		/// Gets or sets linked list code.
		/// </summary>
		[DataMember]
		public Int32 Code { get; set; }

		/// <summary>
		/// Gets or sets the linked list application code.
		/// </summary>
		[DataMember]
		public Int32 ApplicationCode { get; set; }

		/// <summary>
		/// Gets or sets the name.
		/// </summary>
		[DataMember]
		public String Name { get; set; }

		/// <summary>
		/// Gets or sets the Linked list items.
		/// </summary>
		[DataMember]
		public List<LinkedListItemVO> LinkedListItems { get; set; }

		/// <summary>
		/// Gets or sets the mapping values for attributes in measure to use it on construction.
		/// </summary>
		[DataMember]
		public Dictionary<Int32, String> MappingCode { get; set; }
		#endregion

		/// <summary>
		/// Verifies if the linked list contains the code in items.
		/// </summary>
		/// <param name="code">Code to verify.</param>
		/// <returns>True if contains, False otherwise.</returns>
		public Boolean Contains(Int32 code)
		{
			foreach (LinkedListItemVO item in this.LinkedListItems)
			{
				if (item.Code == code)
					return true;
			}
			return false;
		}

		/// <summary>
		/// Gets the mapping key value to the specified key.
		/// </summary>
		/// <param name="key">Key to search.</param>
		public String GetMappingValue(int key)
		{
			if (!this.MappingCode.ContainsKey(key)) // new value to this linked list.
				return string.Empty;
			return this.MappingCode[key];
		}

		/// <summary>
		/// Gets the linked list item for the specified code.
		/// </summary>
		public LinkedListItemVO Find(int code)
		{
			foreach (var i in this.LinkedListItems)
			{
				if (i.Code == code)
					return i;
			}
			return null;
		}

		/// <summary>
		/// Stores a cached value to speed up next calls with same text.
		/// </summary>
		[NonSerialized]
		private Dictionary<String, Nullable<Decimal>> _cacheValue;


		/// <summary>
		/// Gets linked list item value by text. (with cache support)
		/// </summary>
		public Nullable<Decimal> GetValue(String text)
		{
			// Caches null results too, so a text that is not found is not searched again. The
			// cache is not serialized and is null after deserialization, because the constructor
			// does not run, so it is created here. A null text is not cached.
			if (text == null)
				return GetValueInternal(text);
			if (this._cacheValue == null)
				this._cacheValue = new Dictionary<String, Nullable<Decimal>>();
			if (!this._cacheValue.ContainsKey(text))
				this._cacheValue.Add(text, GetValueInternal(text));

			return this._cacheValue[text];
		}

		/// <summary>
		/// Gets linked list item value by text.
		/// </summary>
		public Nullable<Decimal> GetValueInternal(String text)
		{
			LinkedListItemVO item = null;
			Int32 code;
			if (!string.IsNullOrEmpty(text) && Int32.TryParse(text, out code))
				item = this.LinkedListItems.Find(lli => lli.Code == code);

			if (string.IsNullOrEmpty(text) || (item == null))
			{
				// The fallback matches by exact description, including when the text is null or
				// empty.
				item = this.LinkedListItems.Find(lli => lli.Description == text);
				if (item == null)
					return null;
			}
			return item.Code;
		}

		/// <summary>
		/// Sort linked list item by description value.
		/// </summary>
		public void SortByDescription()
		{
			this.LinkedListItems = this.LinkedListItems.OrderBy(i => i.Description).ToList();
		}
	}
}
