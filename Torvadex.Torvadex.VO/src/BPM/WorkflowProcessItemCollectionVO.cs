/*
 * Keeps the ordered items of one diagram level and builds new items with default geometry. Every
 * create method passes its item through Add, which refuses a second start or end, sets the item's
 * ParentCollection to this collection, and lets an item without a RoleCode take the code of the
 * role lane that encloses it vertically. Containers own a nested collection of this same type, so
 * the code and position lookups and the unsaved-item scan recurse through them depth first.
 * Connections are linked through the source and destination items' own accept and connect methods
 * before they are stored.
 */
using System.Collections.Generic;
using System;
using System.Collections;

namespace Torvadex.Torvadex.VO.BPM
{
	public class WorkflowProcessItemCollectionVO : IEnumerable<WorkflowProcessItemVO>
	{
		private WorkflowProcessItemVO _parent;

		public int Count 
		{ 
            get { return _items.Count; } 
        }

		public WorkflowProcessItemVO this[int index]
		{
			get 
            {
				if (index < 0 || _items.Count <= index)
					return null;
				return _items[index];
			}
		}

		public WorkflowProcessItemStartVO Start
		{
			get
			{
				// Add keeps at most one start, so the first match is the only one; the whole list
				// is scanned on every read.
				foreach (var item in _items)
					if (item is WorkflowProcessItemStartVO)
						return item as WorkflowProcessItemStartVO;
				return null;
			}
		}

		public WorkflowProcessItemEndVO End
		{
			get
			{
				foreach (var item in _items)
					if (item is WorkflowProcessItemEndVO)
						return item as WorkflowProcessItemEndVO;
				return null;
			}
		}

		public WorkflowProcessItemVO Parent 
        {
            get { return _parent; }
        }

		private IList<WorkflowProcessItemVO> _items = new List<WorkflowProcessItemVO>();

		public WorkflowProcessItemCollectionVO(WorkflowProcessItemVO parent)
		{
			_parent = parent;
		}

		#region IEnumerable Members

		IEnumerator IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}

        public IEnumerator<WorkflowProcessItemVO> GetEnumerator()
        {
            // Count is read again on each step, and items come through the indexer by position.
            for (int i = 0; i < this.Count; i++)
                yield return this[i];
        }

		#endregion

		public WorkflowProcessItemStartVO CreateItemStart(int x, int y)
		{
			// An existing start is reused, so a second call only moves it; either way it becomes a
			// 36 by 36 box at (x, y).
			if (Start == null)
				this.Add(new WorkflowProcessItemStartVO());
			Start.X = x; Start.Y = y;
			Start.Width = 36; Start.Height = 36;
			return Start;
		}

		public WorkflowProcessItemEndVO CreateItemEnd(int x, int y)
		{
			if (End == null)
				this.Add(new WorkflowProcessItemEndVO());
			End.X = x; End.Y = y;
			End.Width = 36; End.Height = 36;
			return End;
		}

		public WorkflowProcessItemRoleVO CreateItemRole()
		{
			var item = new WorkflowProcessItemRoleVO();
			item.X = 0;
			// Lanes stack downward at X 0, each 50 wide and 140 high, one unit below the lane with
			// the greatest Y. Example: a lane at Y 141 puts the next one at 141 + 140 + 1 = 282;
			// with no lane the new one starts at 0.
			WorkflowProcessItemRoleVO role = GetItemRoleLast();
			if (role == null)
				item.Y = 0;
			else
				item.Y = role.Y + role.Height + 1;
			item.Width = 50;
			item.Height = 140;
			this.Add(item);
			return item;
		}

		public WorkflowProcessItemTaskVO CreateItemTask(int x, int y, int width, int height)
		{
			var item = new WorkflowProcessItemTaskVO();
			item.X = x;
            item.Y = y;
            item.Width = width;
            item.Height = height;
			this.Add(item);
			return item;
		}

		public WorkflowProcessItemSequenceVO CreateItemSequence(int x, int y, int width, int height)
		{
			var item = new WorkflowProcessItemSequenceVO();
			item.X = x;
            item.Y = y;
            item.Width = width;
            item.Height = height;
			this.Add(item);
			// The sequence is added first, and its own Items then get a start at (0, 0) and an end
			// at (300, 300).
			item.Items.CreateItemStart(0, 0);
			item.Items.CreateItemEnd(300, 300);
			return item;
		}

		public WorkflowProcessItemSplitVO CreateItemSplit(int x, int y, int width, int height)
		{
			var item = new WorkflowProcessItemSplitVO();
			item.X = x;
            item.Y = y;
            item.Width = width;
            item.Height = height;
			this.Add(item);
			return item;
		}

		public WorkflowProcessItemJoinVO CreateItemJoin(int x, int y, int width, int height)
		{
			var item = new WorkflowProcessItemJoinVO();
			item.X = x;
            item.Y = y;
            item.Width = width;
            item.Height = height;
			this.Add(item);
			return item;
		}

		public WorkflowProcessItemConditionalVO CreateItemConditional(int x, int y, int width, int height)
		{
			var item = new WorkflowProcessItemConditionalVO();
			item.X = x;
            item.Y = y;
            item.Width = width;
            item.Height = height;
			this.Add(item);
			return item;
		}

		public WorkflowProcessItemSubprocessVO CreateItemSubprocess(int x, int y, int width, int height)
		{
			var item = new WorkflowProcessItemSubprocessVO();
			item.X = x;
            item.Y = y;
            item.Width = width;
            item.Height = height;
			this.Add(item);
			return item;
		}

		public WorkflowProcessItemConnectionVO CreateItemConnection(WorkflowProcessItemVO itemSource, WorkflowProcessItemVO itemDestination)
		{
			var connection = new WorkflowProcessItemConnectionVO();
			// A connection is stored only when both ends accepted it; otherwise null is returned
			// and nothing is added.
			if (!CreateItemConnection(itemSource, itemDestination, connection))
				return null;
			this.Add(connection);
			return connection;
		}

		public bool CreateItemConnection(WorkflowProcessItemVO itemSource, WorkflowProcessItemVO itemDestination, WorkflowProcessItemConnectionVO itemConnection)
		{
			// Both ends are asked before any linking, so a refusal changes nothing; if the
			// destination then fails to connect, the source link is undone so no half-made link
			// remains.
			if (!itemSource.AcceptOutgoingConnection() || !itemDestination.AcceptIncommingConnection())
				return false;
			if (!itemSource.ConnectOutgoingConnection(itemConnection))
				return false;
			if (!itemDestination.ConnectIncommingConnection(itemConnection))
			{
				itemSource.DisconnectOutgoingConnection(itemConnection);
				return false;
			}
			return true;
		}

		public void Clear()
		{
			// Each item's ParentCollection is cleared before it is removed, working from the end
			// of the list backwards.
			for (int i = _items.Count - 1; 0 <= i; i--)
			{
				_items[i].ParentCollection = null;
				_items.RemoveAt(i);
			}
		}

		public virtual void Add(WorkflowProcessItemVO item)
		{
			// A second start or end is dropped silently, without being attached or stored.
			if (item is WorkflowProcessItemStartVO && Start != null)
				return;
			if (item is WorkflowProcessItemEndVO && End != null)
				return;
			item.ParentCollection = this;
			// Only items with RoleCode 0 inherit, and only a nonzero lane code, so an explicit
			// code is never overwritten.
			if (item.RoleCode == 0)
			{
				WorkflowProcessItemRoleVO role = GetItemRole(item);
				if (role != null && role.RoleCode != 0)
					item.RoleCode = role.RoleCode;
			}
			_items.Add(item);
		}

		public WorkflowProcessItemVO GetItem(int itemCode)
		{
			foreach (var item in _items)
			{
				// WorkflowProcessVO items never match themselves, but the container check that
				// follows still searches inside them when they are containers; each item is tested
				// before its children.
				if (item.Code == itemCode && !(item is WorkflowProcessVO))
					return item;
				if (item is WorkflowProcessItemContainerVO)
				{
					var container = item as WorkflowProcessItemContainerVO;
					var itemSearched = container.Items.GetItem(itemCode);
					if (itemSearched != null)
						return itemSearched;
				}
			}
			return null;
		}

		public WorkflowProcessItemTaskVO GetItemTask(string name)
		{
			// Searches this level only, with no recursion; the first task with that Name wins.
			foreach (var item in _items)
				if (item is WorkflowProcessItemTaskVO)
				{
					var ipt = item as WorkflowProcessItemTaskVO;
					if (ipt.Name == name)
						return ipt;
				}
			return null;
		}

		public WorkflowProcessItemVO GetItem(int x, int y)
		{
			foreach (var item in _items)
			{
				// Matches the exact top-left corner only, not a point inside the item's box.
				if (item.X == x && item.Y == y && !(item is WorkflowProcessVO))
					return item;
				if (item is WorkflowProcessItemContainerVO)
				{
					var container = item as WorkflowProcessItemContainerVO;
					var itemSearched = container.Items.GetItem(x, y);
					if (itemSearched != null)
						return itemSearched;
				}
			}
			return null;
		}

		public void GetItemsNotSaved(List<WorkflowProcessItemVO> items)
		{
			foreach (var item in _items)
			{
				// Appends to the caller's list without clearing it, taking items from this level
				// and from every nested container.
				if (item.Code == 0 && !(item is WorkflowProcessVO))
					items.Add(item);
				if (item is WorkflowProcessItemContainerVO)
				{
					var container = item as WorkflowProcessItemContainerVO;
					container.Items.GetItemsNotSaved(items);
				}
			}
		}

		private WorkflowProcessItemRoleVO GetItemRoleLast()
		{
			WorkflowProcessItemRoleVO itemRoleLast = null;
			foreach (var item in _items)
				if (item is WorkflowProcessItemRoleVO)
				{
					var role = item as WorkflowProcessItemRoleVO;
					// The greatest Y wins; on equal Y the earlier lane in the list is kept.
					if (itemRoleLast == null || itemRoleLast.Y < role.Y)
						itemRoleLast = role;
				}
			return itemRoleLast;
		}

		private WorkflowProcessItemRoleVO GetItemRole(WorkflowProcessItemVO item)
		{
			if (item is WorkflowProcessItemRoleVO)
				return null;
			if (item is WorkflowProcessItemConnectionVO)
				return null;
			foreach (var role in _items)
				if (role is WorkflowProcessItemRoleVO)
				{
					WorkflowProcessItemRoleVO itemRole = role as WorkflowProcessItemRoleVO;
					// The item must lie vertically within the lane, X is not checked, and the
					// first matching lane in list order wins; role lanes and connections never
					// inherit. Example: a lane at Y 141 with height 140 spans 141 to 281, so an
					// item at Y 150 with height 36 ends at 186 and matches.
					if (itemRole.Y <= item.Y && item.Y + item.Height <= itemRole.Y + itemRole.Height)
						return itemRole;
				}
			return null;
		}
	}
}
