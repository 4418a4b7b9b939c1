/*
 * Models one node of a form table header tree: a parent link, a list of child nodes, and layout
 * data such as dimension, level, spans and alignment. Several computed properties walk up the
 * parent chain (FullId, the absolute spans, the dimension root and level) or recurse into
 * same-dimension children (maximum depth, level search), so their results depend on Parent and
 * Nodes being kept in step. The add methods link each added child back to this node. Clone copies
 * a node with or without its children and ancestors. Expansion takes effect only when the attached
 * member has members of its own.
 */
using System;
using System.Collections.Generic;
using Torvadex.Torvadex.VO;
using Torvadex.Torvadex.VO.DataLoad;

namespace Torvadex.Torvadex.VO.Forms
{
    [Serializable]
    public class FormTableNodeVO
    {
        /// <summary>
        /// Back link used by every upward walk. Setting Parent does not add this node to the
        /// parent's Nodes.
        /// </summary>
        private FormTableNodeVO parent = null;
        private List<FormTableNodeVO> nodes = null;
        private string id;
        private string parentId;
        /// <summary>
        /// The integer compared by the same-dimension walks. GetFirstNodeInLevel compares
        /// DimensionName instead.
        /// </summary>
        private int dimension;
        private string dimensionName;
        private string text;
        /// <summary>
        /// The stored expansion choice. It counts only while IsExpandable is true.
        /// </summary>
        private bool expanded = true;
        private int level;
        private string levelCaption;
        private int colSpan;
        private int rowSpan;
        private FormTableDimensionMemberVO _member = null;
        private DataTableColumnVO _dataColumn = null;
        private FormTableNodeAlignment _alignment = FormTableNodeAlignment.Undefined;
        private string _url = string.Empty;
        private string _dimensionId = string.Empty;
        private string _attributeId = string.Empty;

        #region Getter/Setter

        public FormTableNodeVO Parent
        {
            get { return this.parent; }
            set { this.parent = value; }
        }

        public List<FormTableNodeVO> Nodes
        {
            // Read-only reference to the list. Children change through the add methods or through
            // direct edits to this list, as Clone does.
            get { return this.nodes; }
        }

        public string Id
        {
            get { return this.id; }
            set { this.id = value; }
        }

        public string FullId
        {
            get
            {
                // Ids are joined from the root down with "|". For example, root "A", child "B" and
                // grandchild "C" give "A|B|C".
                if (this.parent == null)
                {
                    return this.id;
                }
                else
                {
                    return this.parent.FullId + "|" + this.id;
                }
            }
        }

        public string ParentId
        {
            get { return this.parentId; }
            set { this.parentId = value; }
        }

        public int Dimension
        {
            get { return this.dimension; }
            set { this.dimension = value; }
        }

        public string DimensionName
        {
            get { return this.dimensionName; }
            set { this.dimensionName = value; }
        }

        public string Text
        {
            get { return this.text; }
            set { this.text = value; }
        }

        public FormTableNodeVO this[int index]
        {
            get
            {
                // An out-of-range index returns null instead of throwing.
                if (index < 0 || index >= this.nodes.Count)
                {
                    return null;
                }
                return this.nodes[index];
            }
        }

        public bool IsExpandable
        {
            get
            {
                // A node is expandable only when it has a member that has at least one member of
                // its own.
                if (this._member == null)
                {
                    return false;
                }
                return (this._member.Members.Count > 0);
            }
        }

        public bool IsExpanded
        {
            get { return (this.IsExpandable && this.expanded); }
        }

        public bool Expanded
        {
            get
            {
                return (this.IsExpandable && this.expanded);
            }
            set
            {
                // The setter is ignored for a node that is not expandable, so assign Member before
                // Expanded.
                if (this.IsExpandable)
                {
                    this.expanded = value;
                }
            }
        }

        public int ColSpan
        {
            get { return this.colSpan; }
            set { this.colSpan = value; }
        }

        public int ColSpanAbsolute
        {
            get
            {
                // Adds this node's span to the spans of all its ancestors. For example, 2 at the
                // root and 3 here give 5.
                if (this.parent == null)
                {
                    return colSpan;
                }
                else
                {
                    return colSpan + this.parent.ColSpanAbsolute;
                }
            }
        }

        public int RowSpan
        {
            get { return this.rowSpan; }
            set { this.rowSpan = value; }
        }

        public int RowSpanAbsolute
        {
            get
            {
                if (this.parent == null)
                {
                    return rowSpan;
                }
                else
                {
                    return rowSpan + this.parent.RowSpanAbsolute;
                }
            }
        }

        public FormTableNodeVO ParentRootDimension
        {
            get
            {
                // Walks up while the parent has the same dimension and returns the topmost node of
                // that run. A root, or a node whose parent has another dimension, is its own
                // dimension root.
                if (this.parent == null)
                {
                    return this;
                }
                else if (this.parent.dimension != this.dimension)
                {
                    return this;
                }
                return this.parent.ParentRootDimension;
            }
        }

        public int MaxNivelDimension
        {
            get
            {
                // Depth of this node's same-dimension subtree, counting this node as 1. A leaf or
                // a collapsed node gives 1. Otherwise the result is the deepest same-dimension
                // child plus one, so an expanded node with one same-dimension leaf child gives 2.
                // An expanded node whose children all belong to other dimensions gives 0, because
                // the maximum starts at 0 and no child raises it.
                if (nodes.Count == 0)
                {
                    return 1;
                }

                int _max_nivel = 0;
                
                if (!this.IsExpanded)
                {
                    return 1;
                }

                foreach (FormTableNodeVO node in this.nodes)
                {
                    if (this.Dimension == node.Dimension)
                    {
                        int _node_max_nivel = node.MaxNivelDimension;
                        _node_max_nivel++;
                        
                        if (_max_nivel < _node_max_nivel)
                        {
                            _max_nivel = _node_max_nivel;
                        }
                    }
                }
                return _max_nivel;
            }
        }

        public int NivelDimension
        {
            get
            {
                // Counts the steps up to the dimension root: 0 at the root, 1 for its
                // same-dimension child, and so on.
                if (this.parent == null)
                {
                    return 0;
                }
                else if (this.parent.dimension != this.dimension)
                {
                    return 0;
                }
                return this.parent.NivelDimension + 1;
            }
        }

        /// <summary>
        /// Verifica se todos os filhos são de uma dimensão diferente da dimensão do nó passado e que este possua filhos
        /// </summary>
        public bool IsAllChildremFromOtherDimension
        {
            get
            {
                if (this.Nodes.Count == 0)
                {
                    // Esse if é pq os nós sem filhos possuem o comportamento padrão de herança de atributos
                    return false;
                }
                foreach (FormTableNodeVO node in this.Nodes)
                {
                    if (this.dimension == node.dimension)
                    {
                        return false;
                    }

                }
                return true;
            }
        }

        public int Level
        {
            get { return this.level; }
            set { this.level = value; }
        }

        public string LevelCaption
        {
            get { return this.levelCaption; }
            set { this.levelCaption = value; }
        }

        public FormTableDimensionMemberVO Member
        {
            get { return this._member; }
            set { this._member = value; }
        }

        public DataTableColumnVO DataColumn
        {
            get { return this._dataColumn; }
            set { this._dataColumn = value; }
        }

        public FormTableNodeAlignment Alignment
        {
            get { return this._alignment; }
            set { this._alignment = value; }
        }

        public string URL
        {
            set { this._url = value; }
            get { return this._url; }
        }

        public string DimensionId
        {
            get
            {
                return this._dimensionId;
            }
            set
            {
                this._dimensionId = value;
            }
        }

        public string AttributeId
        {
            get
            {
                return this._attributeId;
            }
            set
            {
                this._attributeId = value;
            }
        }
        #endregion

        /// <summary>
        /// Sets only the back link. The caller must also put this node into the parent's Nodes.
        /// </summary>
        public FormTableNodeVO(FormTableNodeVO parent)
        {
            this.Parent = parent;
            this.nodes = new List<FormTableNodeVO>();
            this.expanded = true;
            this.Alignment = FormTableNodeAlignment.Undefined;
            this._url = string.Empty;
        }

        /// <summary>
        /// Root constructor: Parent stays null.
        /// </summary>
        public FormTableNodeVO()
        {
            this.nodes = new List<FormTableNodeVO>();
            this.expanded = true;
            this.Alignment = FormTableNodeAlignment.Undefined;
            this._url = string.Empty;
        }

        public FormTableNodeVO add()
        {
            // The new child gets this node as its parent and is appended last.
            FormTableNodeVO nodeChild = new FormTableNodeVO(this);
            this.nodes.Add(nodeChild);
            return nodeChild;
        }

        public void add(FormTableNodeVO nodeChild)
        {
            // Does not remove the child from a previous parent's Nodes, so a node that already had
            // a parent ends up listed under both.
            this.nodes.Add(nodeChild);
            nodeChild.Parent = this;
        }

        public void addFirst(FormTableNodeVO nodeChild)
        {
            this.nodes.Insert(0, nodeChild);
            nodeChild.Parent = this;
        }

        public void addAt(FormTableNodeVO nodeChild, int index)
        {
            // The index is clamped to 0..Count. For example, -3 inserts first, and 99 on a node
            // with two children inserts last.
            this.nodes.Insert(Math.Max(0, Math.Min(index, this.nodes.Count)), nodeChild);
            nodeChild.Parent = this;
        }

        public FormTableNodeVO addAt(int index)
        {
            FormTableNodeVO nodeChild = new FormTableNodeVO(this);
            // Not clamped: List.Insert throws ArgumentOutOfRangeException for an index below 0 or
            // above Count.
            this.nodes.Insert(index, nodeChild);
            return nodeChild;
        }

        public string GetLevelCaption(int level)
        {
            FormTableNodeVO root = this;
            // The search starts at the dimension root, so the caption comes from the first
            // matching node in this node's dimension run, not from the whole tree. An empty string
            // means no node was found.
            root = this.ParentRootDimension;
            FormTableNodeVO node = root.GetFirstNodeInLevel(level);
            if (node == null)
            {
                return "";
            }
            return node.LevelCaption;
        }

        public FormTableNodeVO GetFirstNodeInLevel(int level)
        {
            // Pre-order search: the node itself wins when its Level matches.
            if (this.Level == level)
            {
                return this;
            }

            foreach (FormTableNodeVO node in this.Nodes)
            {
                // Only children with the same DimensionName are searched.
                if (this.DimensionName != node.DimensionName)
                {
                    continue;
                }
                FormTableNodeVO _node = node.GetFirstNodeInLevel(level);
                // A match whose member is a data member is skipped and the search moves to the
                // next child. Any other non-null match is returned at once.
                if (_node == null || _node.Member == null || !_node.Member.IsDataMember)
                {
                    if (_node != null)
                    {
                        return _node;
                    }
                }
            }
            return null;
        }

        public bool HasNodeWithAttributeId(string id)
        {
            // Checks direct children only.
            return this.nodes.Find(n => n.AttributeId == id) != null;
        }

        public List<FormTableNodeVO> GetNodes(string dimensionId)
        {
            // Collects descendants whose Id is "Attribute" and whose non-empty DimensionId equals
            // the argument, in pre-order, without checking this node itself. Only the first node
            // per AttributeId is kept, and each check scans the list collected so far.
            List<FormTableNodeVO> accAttributes = new List<FormTableNodeVO>();
            foreach (FormTableNodeVO node in this.Nodes)
            {
                if (node.Id == "Attribute" && !string.IsNullOrEmpty(node.DimensionId) &&
                    node.DimensionId == dimensionId &&
                    accAttributes.Find(n => n.AttributeId == node.AttributeId) == null)
                {
                    accAttributes.Add(node);
                }

                // Recurses into every child, matched or not, so attributes nested under other
                // nodes are found too.
                GetNodes(node, accAttributes, dimensionId);
            }

            return accAttributes;
        }

        private void GetNodes(FormTableNodeVO node, List<FormTableNodeVO> nodes, string dimensionId)
        {
            foreach (FormTableNodeVO child in node.Nodes)
            {
                if (child.Id == "Attribute" && !string.IsNullOrEmpty(child.DimensionId) &&
                    child.DimensionId == dimensionId &&
                    nodes.Find(n => n.AttributeId == child.AttributeId) == null)
                {
                    nodes.Add(child);
                }

                GetNodes(child, nodes, dimensionId);
            }
        }

        public FormTableNodeVO Clone()
        {
            // Copies the node alone, with no children and no ancestors.
            return this.Clone(false, false);
        }

        /// <summary>
        /// Member and DataColumn are shared by reference. Cloned children do not get nodeClone as
        /// Parent, and they are cloned without their parent chain.
        /// </summary>
        public FormTableNodeVO Clone(bool cloneNodes, bool cloneParent)
        {
            FormTableNodeVO nodeClone = new FormTableNodeVO();
            if (this.Parent != null && cloneParent)
            {
                // The ancestor chain is cloned with the same cloneNodes value. With both flags
                // true, each ancestor copies its whole subtree, which includes another copy of
                // this node's branch. The cloned parent's Nodes does not contain nodeClone.
                nodeClone.Parent = this.Parent.Clone(cloneNodes, cloneParent);
            }
            if (cloneNodes)
            {
                foreach (FormTableNodeVO node in this.nodes)
                {
                    nodeClone.Nodes.Add(node.Clone(cloneNodes, false));
                }
            }
            nodeClone.Id = this.Id;
            nodeClone.ParentId = this.ParentId;
            nodeClone.Dimension = this.Dimension;
            nodeClone.DimensionName = this.DimensionName;
            nodeClone.Text = this.Text;
            nodeClone.Level = this.Level;
            nodeClone.LevelCaption = this.LevelCaption;
            nodeClone.ColSpan = this.ColSpan;
            nodeClone.RowSpan = this.RowSpan;
            // Member must be copied before Expanded, because the Expanded setter is ignored while
            // the clone has no expandable member.
            nodeClone.Member = this.Member;
            nodeClone.Expanded = this.Expanded;
            nodeClone.DataColumn = this.DataColumn;
            nodeClone.Alignment = this.Alignment;
            nodeClone.URL = this.URL;
            nodeClone.DimensionId = this.DimensionId;
            nodeClone.AttributeId = this.AttributeId;
            return nodeClone;
        }
    }
}
