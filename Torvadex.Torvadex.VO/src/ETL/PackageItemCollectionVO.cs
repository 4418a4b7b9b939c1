/*
 * Keeps the ordered items of a package and wires them together. Connect checks that the source can
 * take another outgoing link and the destination another incoming one. It then creates a
 * connection item, attaches it at both ends and stores it in this same list. Connections are
 * therefore items too, and they are enumerated alongside the sources, transformations and
 * destinations.
 */
using System;
using System.Collections.Generic;

namespace Torvadex.Torvadex.VO.ETL
{
	public class PackageItemCollectionVO : IEnumerable<PackageItemVO>
	{
		#region Fields

		private List<PackageItemVO> _items = new List<PackageItemVO>();

		#endregion

		#region Properties

		public int Count
		{
			get { return _items.Count; }
		}

		public PackageItemVO this[int index]
		{
			get
			{
				if (index < 0 || index >= _items.Count)
				{
					return null;
				}
				return _items[index];
			}
		}

		#endregion

		#region Constructors

		public PackageItemCollectionVO(IEnumerable<PackageItemVO> items = null)
		{
			if (items != null)
			{
				_items.AddRange(items);
			}
		}

		#endregion

		#region Implementation of IEnumerable

		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}

		#endregion

		#region Implementation of IEnumerable<PackageItemVO>

		public IEnumerator<PackageItemVO> GetEnumerator()
		{
			for (int i = 0; i < Count; i += 1)
			{
				yield return this[i];
			}
		}

		#endregion

		public void Add(PackageItemVO item)
		{
			_items.Add(item);
		}

		public PackageItemConnectionVO Connect(PackageItemVO itemSource, PackageItemVO itemDestination)
		{
			// Returns null without touching either item when one end already holds its single
			// connection or accepts none.
			if (!itemSource.CanConnectOutgoing() || !itemDestination.CanConnectIncoming())
			{
				return null;
			}

			PackageItemConnectionVO connection = new PackageItemConnectionVO();
			itemSource.ConnectOutgoing(connection);
			itemDestination.ConnectIncoming(connection);
			Add(connection);
			return connection;
		}
	}
}
