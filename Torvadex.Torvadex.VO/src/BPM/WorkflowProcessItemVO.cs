/*
 * Base type of every node in a workflow diagram, holding its position, size and codes and linking
 * nodes through connection objects. The connect, disconnect and listing methods do not depend on
 * concrete node types. Instead, they test which connection interfaces the node implements (one,
 * many, or a true/false pair) and take the first branch that matches. Both ends stay in step
 * because the connection's ItemSource or ItemDestination is set alongside the node's side. Parent
 * and Process climb through the collection that holds a node, and GenerateCode picks a free code
 * by probing the process's item collection.
 */
using System;
using System.Collections.Generic;

namespace Torvadex.Torvadex.VO.BPM
{
	public abstract class WorkflowProcessItemVO
	{
		/// <summary>
		/// Plain delimiters used when items are written as text.
		/// </summary>
		public const string DELIMITER_PROCESS = "###";
		public const string DELIMITER_OBJECT = "%|%";
		public const string DELIMITER_PROPERTY = "|@@|";
		public const string DELIMITER_TASK_VALUE = "#|#";
		public const string DELIMITER_TASK_SUBVALUE = "#$|$#";

		/// <summary>
		/// The same delimiters escaped for Regex.Split, since characters such as |, $ and % need
		/// escaping there. Each pair must change together, or text written with one set will not
		/// split with the other.
		/// </summary>
		public const string ER_DELIMITER_PROCESS = @"\#\#\#";
		public const string ER_DELIMITER_OBJECT = @"\%\|\%";
		public const string ER_DELIMITER_PROPERTY = @"\|\@\@\|";
		public const string ER_DELIMITER_TASK_VALUE = @"\#\|\#";
		public const string ER_DELIMITER_TASK_SUBVALUE = @"\#\$\|\$\#";

		public abstract WorkflowProcessItemType ItemType { get; }

		public int Code { get; set; }

		public int CodeOriginal { get; set; }

		public int ProcessCode { get; set; }

		public int ParentCode { get; set; }

		public int RoleCode { get; set; }

		public int X { get; set; }

		public int Y { get; set; }

		public int Width { get; set; }

		public int Height { get; set; }

		public DateTime Updated { get; set; }

		public WorkflowProcessItemCollectionVO ParentCollection { get; set; }
		public WorkflowProcessItemVO Parent
		{
			get
			{
				if (this.ParentCollection == null)
					return null;
				else
					return this.ParentCollection.Parent;
			}
		}

		/// <summary>
		/// Walks up from the parent, never from the node itself, and returns the nearest
		/// WorkflowProcessVO ancestor, or null if the chain ends without one.
		/// </summary>
		public WorkflowProcessVO Process
		{
			get
			{
				WorkflowProcessItemVO itemParent = this.Parent;

				while (itemParent != null && !(itemParent is WorkflowProcessVO))
					itemParent = itemParent.Parent;

				return itemParent as WorkflowProcessVO;
			}
		}

		/// <summary>
		/// Checks run in order and the first matching type wins, so a class deriving from two
		/// listed types gets the earlier code. Any other type gives 0.
		/// </summary>
		public int GetItemType()
		{
			if (this is WorkflowProcessItemSequenceVO)
				return 10;
			else if (this is WorkflowProcessItemRoleVO)
				return 15;
			else if (this is WorkflowProcessItemStartVO)
				return 20;
			else if (this is WorkflowProcessItemEndVO)
				return 30;
			else if (this is WorkflowProcessItemTaskVO)
				return 40;
			else if (this is WorkflowProcessItemConditionalVO)
				return 50;
			else if (this is WorkflowProcessItemJoinVO)
				return 60;
			else if (this is WorkflowProcessItemSplitVO)
				return 70;
			else if (this is WorkflowProcessItemSubprocessVO)
				return 80;
			else if (this is WorkflowProcessItemConnectionVO)
				return 99;
			else
				return 0;
		}

		/// <summary>
		/// Nodes that take many incoming links always accept. Single-input nodes accept only while
		/// IncomingItem is null, and nodes with neither interface never accept.
		/// </summary>
		public bool AcceptIncommingConnection()
		{
			if (this is IWorkflowProcessItemIncomingConnections)
				return true;

			IWorkflowProcessItemIncomingConnection item = this as IWorkflowProcessItemIncomingConnection;
			if (item != null && item.IncomingItem == null)
				return true;

			return false;
		}

		/// <summary>
		/// Conditional nodes accept while either the true or the false branch is still empty.
		/// </summary>
		public bool AcceptOutgoingConnection()
		{
			if (this is IWorkflowProcessItemOutgoingConnections)
				return true;

			IWorkflowProcessItemOutgoingConnection item2 = this as IWorkflowProcessItemOutgoingConnection;
			if (item2 != null && item2.OutgoingItem == null)
				return true;

			IWorkflowProcessItemOutgoingConditionalConnections item3 = this as IWorkflowProcessItemOutgoingConditionalConnections;
			if (item3 != null && (item3.OutgoingTrueItem == null || item3.OutgoingFalseItem == null))
				return true;

			return false;
		}

		/// <summary>
		/// Checking AcceptIncommingConnection first keeps an occupied single slot from being
		/// overwritten. The single interface is tried before the many interface, whose branch
		/// succeeds only if AddIncomingConnection returns true.
		/// </summary>
		public bool ConnectIncommingConnection(WorkflowProcessItemConnectionVO connection)
		{
			if (!AcceptIncommingConnection())
				return false;

			IWorkflowProcessItemIncomingConnection item2 = this as IWorkflowProcessItemIncomingConnection;
			if (item2 != null)
			{
				item2.IncomingConnection = connection;
				connection.ItemDestination = this;
				return true;
			}

			IWorkflowProcessItemIncomingConnections item = this as IWorkflowProcessItemIncomingConnections;
			if (item != null && item.AddIncomingConnection(connection))
			{
				connection.ItemDestination = this;
				return true;
			}

			return false;
		}

		/// <summary>
		/// Defaults isConnectionTrue to true, so a conditional node fills its true branch first.
		/// </summary>
		public bool ConnectOutgoingConnection(WorkflowProcessItemConnectionVO connection)
		{
			return ConnectOutgoingConnection(connection, true);
		}

		public bool ConnectOutgoingConnection(WorkflowProcessItemConnectionVO connection, bool isConnectionTrue)
		{
			if (!AcceptOutgoingConnection())
				return false;

			IWorkflowProcessItemOutgoingConnection item2 = this as IWorkflowProcessItemOutgoingConnection;
			if (item2 != null)
			{
				item2.OutgoingConnection = connection;
				connection.ItemSource = this;
				return true;
			}

			IWorkflowProcessItemOutgoingConnections item = this as IWorkflowProcessItemOutgoingConnections;
			if (item != null && item.AddOutgoingConnection(connection))
			{
				connection.ItemSource = this;
				return true;
			}

			IWorkflowProcessItemOutgoingConditionalConnections item3 = this as IWorkflowProcessItemOutgoingConditionalConnections;
			if (item3 != null)
			{
				// A connection with a positive Code matching the stored true or false code returns
				// to that branch. Otherwise it takes the true branch if that is empty and
				// isConnectionTrue is set, else the false branch. For example, two new connections
				// with Code 0 and the default flag land on true and then false.
				if (connection.Code > 0 && item3.OutgoingTrueConnectionCode == connection.Code)
					item3.OutgoingTrueConnection = connection;
				else if (connection.Code > 0 && item3.OutgoingFalseConnectionCode == connection.Code)
					item3.OutgoingFalseConnection = connection;
				else if (item3.OutgoingTrueConnection == null && isConnectionTrue)
					item3.OutgoingTrueConnection = connection;
				else
					item3.OutgoingFalseConnection = connection;

				connection.ItemSource = this;
				return true;
			}

			return false;
		}

		/// <summary>
		/// Detaches only the connection the node actually holds. In the many-connection branch,
		/// this method itself does not clear the connection's ItemDestination.
		/// </summary>
		public bool DisconnectIncommingConnection(WorkflowProcessItemConnectionVO connection)
		{
			IWorkflowProcessItemIncomingConnection item2 = this as IWorkflowProcessItemIncomingConnection;
			if (item2 != null && item2.IncomingConnection == connection)
			{
				item2.IncomingConnection = null;
				connection.ItemDestination = null;
				return true;
			}

			IWorkflowProcessItemIncomingConnections item = this as IWorkflowProcessItemIncomingConnections;
			if (item != null && item.RemoveIncomingConnection(connection))
				return true;

			return false;
		}

		public bool DisconnectOutgoingConnection(WorkflowProcessItemConnectionVO connection)
		{
			IWorkflowProcessItemOutgoingConnection item2 = this as IWorkflowProcessItemOutgoingConnection;
			if (item2 != null && item2.OutgoingConnection == connection)
			{
				item2.OutgoingConnection = null;
				connection.ItemSource = null;
				return true;
			}

			IWorkflowProcessItemOutgoingConnections item = this as IWorkflowProcessItemOutgoingConnections;
			if (item != null && item.RemoveOutgoingConnection(connection))
				return true;

			IWorkflowProcessItemOutgoingConditionalConnections item3 = this as IWorkflowProcessItemOutgoingConditionalConnections;
			if (item3 != null)
			{
				if (item3.OutgoingTrueConnection == connection)
				{
					item3.OutgoingTrueConnection = null;
					connection.ItemSource = null;
					return true;
				}

				if (item3.OutgoingFalseConnection == connection)
				{
					item3.OutgoingFalseConnection = null;
					connection.ItemSource = null;
					return true;
				}
			}

			return false;
		}

		/// <summary>
		/// A connection reports its destination. A single-output node returns one entry even when
		/// unconnected, so that entry can be null, while a conditional node adds only branches that
		/// are set. A node with none of these interfaces gets an empty list.
		/// </summary>
		public List<WorkflowProcessItemVO> GetOutgoingItems()
		{
			List<WorkflowProcessItemVO> list = new List<WorkflowProcessItemVO>();

			WorkflowProcessItemConnectionVO item = this as WorkflowProcessItemConnectionVO;
			if (item != null)
			{
				list.Add(item.ItemDestination);
				return list;
			}

			IWorkflowProcessItemOutgoingConnection item2 = this as IWorkflowProcessItemOutgoingConnection;
			if (item2 != null)
			{
				list.Add(item2.OutgoingItem);
				return list;
			}

			IWorkflowProcessItemOutgoingConnections item3 = this as IWorkflowProcessItemOutgoingConnections;
			if (item3 != null)
			{
				for (int i = 0; i < item3.CountOutgoingConnections(); i++)
					list.Add(item3.GetOutgoingItem(item3.GetOutgoingConnection(i)));

				return list;
			}

			IWorkflowProcessItemOutgoingConditionalConnections item4 = this as IWorkflowProcessItemOutgoingConditionalConnections;
			if (item4 != null)
			{
				if (item4.OutgoingTrueItem != null)
					list.Add(item4.OutgoingTrueItem);

				if (item4.OutgoingFalseItem != null)
					list.Add(item4.OutgoingFalseItem);

				return list;
			}

			return list;
		}

		/// <summary>
		/// A single-input node always yields one entry, possibly null, so
		/// GetIncommingConnectionsCount returns 1 even when nothing is attached.
		/// </summary>
		public List<WorkflowProcessItemConnectionVO> GetIncommingConnections()
		{
			List<WorkflowProcessItemConnectionVO> list = new List<WorkflowProcessItemConnectionVO>();

			IWorkflowProcessItemIncomingConnection item = this as IWorkflowProcessItemIncomingConnection;
			if (item != null)
			{
				list.Add(item.IncomingConnection);
				return list;
			}

			IWorkflowProcessItemIncomingConnections item2 = this as IWorkflowProcessItemIncomingConnections;
			if (item2 != null)
			{
				for (int i = 0; i < item2.CountIncomingConnections(); i++)
					list.Add(item2.GetIncomingConnection(i));

				return list;
			}

			return list;
		}

		public int GetIncommingConnectionsCount()
		{
			return this.GetIncommingConnections().Count;
		}

		/// <summary>
		/// As with incoming links, a single-output node yields one possibly null entry, while a
		/// conditional node lists only the branches that are set.
		/// </summary>
		public List<WorkflowProcessItemConnectionVO> GetOutgoingConnections()
		{
			List<WorkflowProcessItemConnectionVO> list = new List<WorkflowProcessItemConnectionVO>();

			IWorkflowProcessItemOutgoingConnection item = this as IWorkflowProcessItemOutgoingConnection;
			if (item != null)
			{
				list.Add(item.OutgoingConnection);
				return list;
			}

			IWorkflowProcessItemOutgoingConnections item2 = this as IWorkflowProcessItemOutgoingConnections;
			if (item2 != null)
			{
				for (int i = 0; i < item2.CountOutgoingConnections(); i++)
					list.Add(item2.GetOutgoingConnection(i));

				return list;
			}

			IWorkflowProcessItemOutgoingConditionalConnections item3 = this as IWorkflowProcessItemOutgoingConditionalConnections;
			if (item3 != null)
			{
				if (item3.OutgoingTrueConnection != null)
					list.Add(item3.OutgoingTrueConnection);

				if (item3.OutgoingFalseConnection != null)
					list.Add(item3.OutgoingFalseConnection);

				return list;
			}

			return list;
		}

		public int GetOutgoingConnectionsCount()
		{
			return this.GetOutgoingConnections().Count;
		}

		/// <summary>
		/// Picks the quantity-th unused code counting from 1. With codes 1, 2 and 4 in use and
		/// quantity 2: 1 and 2 are used, 3 is free (first), 4 is used, and 5 is free (second), so
		/// Code becomes 5. A quantity of 0 or 1 gives the first free code.
		/// </summary>
		public void GenerateCode(WorkflowProcessVO process, int quantity)
		{
			int code = 1;
			bool existsObjectCode = true;
			int quantityAssigned = 0;

			while (existsObjectCode)
			{
				existsObjectCode = false;

				// Treats a null result from GetItem as meaning the code is unused.
				existsObjectCode = (process.Items.GetItem(code) != null);
				if (!existsObjectCode)
					quantityAssigned++;

				if (existsObjectCode)
					code++;
				else
				{
					existsObjectCode = quantityAssigned < quantity;
					if (existsObjectCode)
						code++;
				}
			}

			this.Code = code;
		}
	}
}
