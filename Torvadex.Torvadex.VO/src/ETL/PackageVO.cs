/*
 * Holds all items of a package and derives its Inputs (sources) and Outputs (destinations) by
 * class ancestry. Both derived lists are built on first read and cached, so items added afterwards
 * do not appear in them.
 */
using System;
using System.Collections.Generic;

namespace Torvadex.Torvadex.VO.ETL
{
	public class PackageVO
	{
		#region Fields

		private PackageItemCollectionVO _items = new PackageItemCollectionVO(null);
		private PackageItemCollectionVO _inputs;
		private PackageItemCollectionVO _outputs;

		#endregion

		#region Properties

		public PackageItemCollectionVO Items
		{
			get { return _items; }
		}

		public PackageItemCollectionVO Inputs
		{
			get
			{
				if (_inputs == null)
				{
					_inputs = new PackageItemCollectionVO(GetItemsInheritance(typeof(PackageItemSourceVO)));
				}
				return _inputs;
			}
		}

		public PackageItemCollectionVO Outputs
		{
			get
			{
				if (_outputs == null)
				{
					_outputs = new PackageItemCollectionVO(GetItemsInheritance(typeof(PackageItemDestinationVO)));
				}
				return _outputs;
			}
		}
		#endregion

		private List<PackageItemVO> GetItemsInheritance(Type type)
		{
			List<PackageItemVO> items = new List<PackageItemVO>();
			foreach (PackageItemVO item in _items)
			{
				// IsInheritance matches the given class or any subclass of it, so every concrete
				// source or destination qualifies.
				if (item.IsInheritance(type))
				{
					items.Add(item);
				}
			}
			return items;
		}
	}
}
