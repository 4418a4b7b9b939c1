/*
 * Base for the nodes of a data load process graph, holding the item code, subtype and properties,
 * plus the wiring logic. The base keeps no connection lists of its own. It checks which connection
 * interfaces the concrete type implements: a single slot, free while null, or a list managed by
 * the subclass. ConnectOutgoing and ConnectIncoming each fill one end of a connection, so linking
 * A to B takes A.ConnectOutgoing(c) and B.ConnectIncoming(c) with the same c. The Get...Items
 * methods then follow those links to the neighbouring items.
 */
using System.Collections.Generic;

namespace MelveRo.Model.DTO.DataLoadDTO
{
    public abstract class DataLoadProcessItemVO
    {
        public int Code { get; set; }

        /// <summary>
        /// Decided by exact runtime type, so a subclass of one of the four listed types, or any
        /// other item type, yields None.
        /// </summary>
        public DataLoadProcessItemType Type
        {
            get
            {
                if (GetType() == typeof(DataLoadProcessItemSourceVO))
                {
                    return DataLoadProcessItemType.Source;
                }

                if (GetType() == typeof(DataLoadProcessItemTransformationVO))
                {
                    return DataLoadProcessItemType.Transformation;
                }

                if (GetType() == typeof(DataLoadProcessItemDestinationVO))
                {
                    return DataLoadProcessItemType.Destination;
                }

                if (GetType() == typeof(DataLoadProcessItemJoinVO))
                {
                    return DataLoadProcessItemType.Join;
                }

                return DataLoadProcessItemType.None;
            }
        }

        public DataLoadProcessItemSubType SubType { get; set; }

        /// <summary>
        /// Only subclasses can set this. The join item sets it to true.
        /// </summary>
        public bool ConsumeOnlyOfTheMainInput { get; protected set; }

        /// <summary>
        /// True only for the TransformationGroupBy subtype.
        /// </summary>
        public bool UsePostProcessing
        {
            get
            {
                return this.SubType == DataLoadProcessItemSubType.TransformationGroupBy;
            }
        }

        /// <summary>
        /// Created once per item with a null argument and never replaced, so Properties always
        /// returns this same collection.
        /// </summary>
        private readonly DataLoadProcessPropertyCollectionVO _properties = new DataLoadProcessPropertyCollectionVO(null);

        public DataLoadProcessPropertyCollectionVO Properties
        {
            get
            {
                return _properties;
            }
        }

        public bool IsSource
        {
            get
            {
                return this.GetType() == typeof(DataLoadProcessItemSourceVO);
            }
        }

        public bool IsDestination
        {
            get
            {
                return this.GetType() == typeof(DataLoadProcessItemDestinationVO);
            }
        }

        /// <summary>
        /// A single slot accepts a connection only while empty. A list-based item always accepts
        /// one more. An item with neither, such as a destination, accepts none.
        /// </summary>
        public bool CanConnectOutgoing()
        {
            if (this is IDataLoadProcessOutgoingConnection v1)
            {
                return v1.OutgoingConnection is null;
            }
            if (this is IDataLoadProcessOutgoingConnections)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Applies the same rule to the incoming side. It is virtual so the join item can add its
        /// two-connection cap on top of this result.
        /// </summary>
        public virtual bool CanConnectIncoming()
        {
            if (this is IDataLoadProcessIncomingConnection v1)
            {
                return v1.IncomingConnection is null;
            }
            if (this is IDataLoadProcessIncomingConnections)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Returns false and changes nothing when CanConnectOutgoing fails. connection must not be
        /// null.
        /// </summary>
        public bool ConnectOutgoing(DataLoadProcessConnectionVO connection)
        {
            if (CanConnectOutgoing() is false)
            {
                return false;
            }

            if (this is IDataLoadProcessOutgoingConnection v1)
            {
                // Both the slot and the back-reference are set here. The destination end is left
                // for ConnectIncoming.
                v1.OutgoingConnection = connection;
                connection.ItemSource = this;

                return true;
            }
            if (this is IDataLoadProcessOutgoingConnections v2)
            {
                connection.ItemSource = this;

                return v2.AddOutgoingConnection(connection);
            }

            return false;
        }

        /// <summary>
        /// Mirrors ConnectOutgoing: it fills the incoming slot or list and points the connection's
        /// ItemDestination at this item.
        /// </summary>
        public bool ConnectIncoming(DataLoadProcessConnectionVO connection)
        {
            if (CanConnectIncoming() is false)
            {
                return false;
            }

            if (this is IDataLoadProcessIncomingConnection v1)
            {
                v1.IncomingConnection = connection;
                connection.ItemDestination = this;

                return true;
            }
            if (this is IDataLoadProcessIncomingConnections v2)
            {
                connection.ItemDestination = this;

                return v2.AddIncomingConnection(connection);
            }

            return false;
        }

        /// <summary>
        /// Reports whether the type supports outgoing connections at all, not whether any is
        /// attached. A fresh source item returns true, and a destination returns false.
        /// </summary>
        public bool HasConnectionOutgoing()
        {
            if (this is IDataLoadProcessOutgoingConnection)
            {
                return true;
            }
            if (this is IDataLoadProcessOutgoingConnections)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Collects upstream items, skipping an empty slot and any connection without an
        /// ItemSource. Both interface branches are checked, not just one. For example, a join whose
        /// connections come from A and B returns [A, B], in the order they were added.
        /// </summary>
        public List<DataLoadProcessItemVO> GetConnectionIncomingItems()
        {
            List<DataLoadProcessItemVO> items = new List<DataLoadProcessItemVO>();

            if (this is IDataLoadProcessIncomingConnection v1 &&
                v1.IncomingConnection is not null &&
                v1.IncomingConnection.ItemSource is not null)
            {
                items.Add(v1.IncomingConnection.ItemSource);
            }

            if (this is IDataLoadProcessIncomingConnections v2)
            {
                for (int i = 0; i < v2.CountIncomingConnections(); i++)
                {
                    DataLoadProcessConnectionVO connection = v2.GetIncomingConnection(i);

                    if (connection.ItemSource is not null)
                    {
                        items.Add(connection.ItemSource);
                    }
                }
            }

            return items;
        }

        /// <summary>
        /// Works like the incoming version on the downstream side. For a split with three
        /// connections, one lacking an ItemDestination, the list holds the other two destinations.
        /// </summary>
        public List<DataLoadProcessItemVO> GetConnectionOutgoingItems()
        {
            List<DataLoadProcessItemVO> items = new List<DataLoadProcessItemVO>();

            if (this is IDataLoadProcessOutgoingConnection v1 &&
                v1.OutgoingConnection is not null &&
                v1.OutgoingConnection.ItemDestination is not null)
            {
                items.Add(v1.OutgoingConnection.ItemDestination);
            }

            if (this is IDataLoadProcessOutgoingConnections v2)
            {
                for (int i = 0; i < v2.CountOutgoingConnections(); i++)
                {
                    DataLoadProcessConnectionVO connection = v2.GetOutgoingConnection(i);

                    if (connection.ItemDestination is not null)
                    {
                        items.Add(connection.ItemDestination);
                    }
                }
            }

            return items;
        }
    }
}
