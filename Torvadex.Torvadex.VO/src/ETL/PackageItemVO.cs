/*
 * Base of every package item. It owns the string property store and the enabled, flush and wait
 * flags, and it links items through whichever connection interfaces a subclass implements. An item
 * with a single-connection interface accepts one link on that side, an item with a
 * multi-connection interface accepts any number, and an item with neither accepts none.
 * ConnectOutgoing and ConnectIncoming set both the item's side and the connection's endpoint, and
 * the Get...Items methods read the far ends back.
 */
using System;
using System.Collections.Generic;

namespace Torvadex.Torvadex.VO.ETL
{
	public abstract class PackageItemVO
	{
		#region Fields

		private PackageItemPropertyCollectionVO _properties = new PackageItemPropertyCollectionVO();
		private bool _enabled = true;
		private bool _flushOnFinished = true;
		private bool _waitRows = false;

		#endregion

		#region Properties

		public PackageItemPropertyCollectionVO Properties
		{
			get { return _properties; }
		}

		public bool Enabled
		{
			get { return _enabled; }
			set { _enabled = value; }
		}

		public bool FlushOnFinished
		{
			get { return _flushOnFinished; }
			set { _flushOnFinished = value; }
		}

		public bool WaitRows
		{
			get { return _waitRows; }
			set { _waitRows = value; }
		}

		#endregion

		public void InitializeProperties(PackageItemPropertyCollectionVO properties)
		{
			// Copies through a dictionary, so names already present are overwritten and new ones
			// are appended.
			InitializeProperties(properties.CreateDictionary());
		}

		public void InitializeProperties(Dictionary<string, string> properties)
		{
			foreach (KeyValuePair<string, string> kvp in properties)
			{
				Properties.Set(kvp.Key, kvp.Value);
			}
		}

		public bool IsInheritance(Type type)
		{
			return IsInheritance(type, GetType());
		}

		/// <summary>
		/// Walks the BaseType chain from the item's own class. A flat-file source checked against
		/// PackageItemSourceVO fails the first compare, then matches its base. Interfaces are never
		/// on that chain, so passing an interface type returns false.
		/// </summary>
		private bool IsInheritance(Type type, Type typeCheck)
		{
			if (type == typeCheck)
			{
				return true;
			}
			else if (typeCheck.BaseType == null)
			{
				return false;
			}

			return IsInheritance(type, typeCheck.BaseType);
		}

		public bool CanConnectOutgoing()
		{
			// The single-connection check comes first, so a class implementing both interfaces
			// follows the single-connection rules.
			if (this is IPackageItemOutgoingConnection)
			{
				return (this as IPackageItemOutgoingConnection).OutgoingConnection == null;
			}
			else if (this is IPackageItemOutgoingConnections)
			{
				return true;
			}
			return false;
		}

		public bool CanConnectIncoming()
		{
			if (this is IPackageItemIncomingConnection)
			{
				return (this as IPackageItemIncomingConnection).IncomingConnection == null;
			}
			else if (this is IPackageItemIncomingConnections)
			{
				return true;
			}
			return false;
		}

		public bool ConnectOutgoing(PackageItemConnectionVO connection)
		{
			if (!CanConnectOutgoing())
			{
				return false;
			}

			if (this is IPackageItemOutgoingConnection)
			{
				(this as IPackageItemOutgoingConnection).OutgoingConnection = connection;
				// Both sides are set so the link can be walked from either end.
				connection.ItemSource = this;
				return true;
			}
			else if (this is IPackageItemOutgoingConnections)
			{
				connection.ItemSource = this;
				return (this as IPackageItemOutgoingConnections).AddOutgoingConnection(connection);
			}
			return false;
		}

		public bool ConnectIncoming(PackageItemConnectionVO connection)
		{
			if (!CanConnectIncoming())
			{
				return false;
			}

			if (this is IPackageItemIncomingConnection)
			{
				(this as IPackageItemIncomingConnection).IncomingConnection = connection;
				connection.ItemDestination = this;
				return true;
			}
			else if (this is IPackageItemIncomingConnections)
			{
				connection.ItemDestination = this;
				return (this as IPackageItemIncomingConnections).AddIncomingConnection(connection);
			}
			return false;
		}

		/// <summary>
		/// Reports whether this kind of item can have outgoing links at all, not whether one is
		/// attached.
		/// </summary>
		public bool HasConnectionOutgoing()
		{
			if (this is IPackageItemOutgoingConnection)
			{
				return true;
			}
			else if (this is IPackageItemOutgoingConnections)
			{
				return true;
			}
			return false;
		}

		public List<PackageItemVO> GetConnectionIncomingItems()
		{
			List<PackageItemVO> items = new List<PackageItemVO>();

			IPackageItemIncomingConnection cIncoming = this as IPackageItemIncomingConnection;
			// An unconnected single side adds nothing, so the list is empty when no link is set.
			if (cIncoming != null && cIncoming.IncomingItem != null)
			{
				items.Add(cIncoming.IncomingItem);
			}

			IPackageItemIncomingConnections cIncomings = this as IPackageItemIncomingConnections;
			if (cIncomings != null)
			{
				// A multi-connection item adds one far-end item per stored connection, in index
				// order.
				for (int i = 0; i < cIncomings.CountIncomingConnections(); i += 1)
				{
					items.Add(cIncomings.GetIncomingItem(cIncomings.GetIncomingConnection(i)));
				}
			}

			return items;
		}

		public List<PackageItemVO> GetConnectionOutgoingItems()
		{
			List<PackageItemVO> items = new List<PackageItemVO>();

			IPackageItemOutgoingConnection cOutgoing = this as IPackageItemOutgoingConnection;
			if (cOutgoing != null && cOutgoing.OutgoingItem != null)
			{
				items.Add(cOutgoing.OutgoingItem);
			}

			IPackageItemOutgoingConnections cOutgoings = this as IPackageItemOutgoingConnections;
			if (cOutgoings != null)
			{
				for (int i = 0; i < cOutgoings.CountOutgoingConnections(); i += 1)
				{
					items.Add(cOutgoings.GetOutgoingItem(cOutgoings.GetOutgoingConnection(i)));
				}
			}

			return items;
		}
	}
}
