/*
 * Data shapes for a worksheet: WorksheetVO holds tabs, each WorksheetTabVO holds sources, and each
 * WorksheetTabSourceVO gathers pages, rows of cells, lists, filters, rules, formulas, an optional
 * aggregate and a cloneable model. Lists and pages hold node trees and search them in sibling
 * order, delegating each subtree to the node's own GetNodeByValue and returning the first match. A
 * list can be built from data form filter items, converting the item tree into nodes recursively.
 * Rows, cells, sources, tabs and the worksheet keep string properties in dictionaries created by
 * their constructors. WorksheetVO also offers comma-joined serializers for lists and a tolerant
 * parser back to integers, and an extension sets a fixed group of default options on a property
 * helper.
 */
using System;
using System.Collections.Generic;
using System.Text;
using MelveRo.Infrastructure.DTO.InfrastructureDTO;
using MelveRo.Infrastructure.Extension;
using MelveRo.Model.DTO.DataFormDTO;
using System.ComponentModel;
using MelveRo.Model.DTO.ManagerDTO.Storage;

namespace MelveRo.Model.DTO.WorksheetDTO
{
    public static class WorksheetSourcePropertyHelperExtensions
    {
        /// <summary>
        /// Overwrites fifteen option values on the helper with fixed defaults and returns the same
        /// helper for chaining. Any value set earlier is replaced, so custom options must be
        /// applied after this call; a null helper throws NullReferenceException at the first
        /// assignment.
        /// </summary>
        public static WorksheetSourcePropertyHelper SetDefaultOptions(this WorksheetSourcePropertyHelper helper)
        {
            helper.Store.Value = false;
            helper.Lazy.Value = true;
            helper.CanRemoveRows.Value = false;
            helper.CanInsertRows.Value = true;
            helper.ClassCellUpdated.Value = WorksheetSourcePropertyHelper.PPCWorksheetCellUpdated;
            helper.HasAudit.Value = false;
            helper.Readonly.Value = false;
            helper.Column.Value = 0;
            helper.ColumnsStart.Value = 0;
            helper.Formatting.Value = true;
            helper.Offset.Value = 256;
            helper.Row.Value = 0;
            helper.Expandable.Value = true;
            helper.ExpandableRows.Value = true;
            helper.RowsStart.Value = 1;
            return helper;
        }
    }

    /// <summary>
    /// Request for rows of one type code, given a long Start and Length; neither value is checked
    /// here, so negative or zero values pass through unchanged.
    /// </summary>
    public class WorksheetSourceRowsDTQ : QueryDTO
    {
        private string _typeCode;

        public string TypeCode
        {
            get { return _typeCode; }
            set { _typeCode = value; }
        }

        private long _start;

        public long Start
        {
            get { return _start; }
            set { _start = value; }
        }

        private long _length;

        public long Length
        {
            get { return _length; }
            set { _length = value; }
        }
    }

    /// <summary>
    /// One stored-file change tied to a data table code. StorageCode is nullable, so null is
    /// distinct from 0, and the file content is carried in the FileValueBase64 string.
    /// </summary>
    public class WorksheetStorageChangesDTO
    {
        public int DataTableCode { get; set; }

        public int? StorageCode { get; set; }

        public string StorageFolder { get; set; }

        public string StorageFileName { get; set; }

        public string StorageOriginalFileName { get; set; }

        public StorageResultType StorageResultType { get; set; }

        public string FileValueBase64 { get; set; }
    }

    /// <summary>
    /// Aggregate figures for one column: Count is always present, while Average and Sum are
    /// nullable and can stay null alongside a count.
    /// </summary>
    public class WorksheetTabSourceAggregateColumnDTO
    {
        private int _columnIndex;

        public int ColumnIndex
        {
            get { return _columnIndex; }
            set { _columnIndex = value; }
        }

        private long _count;

        public long Count
        {
            get { return _count; }
            set { _count = value; }
        }

        private decimal? _average;

        public decimal? Average
        {
            get { return _average; }
            set { _average = value; }
        }

        private decimal? _sum;

        public decimal? Sum
        {
            get { return _sum; }
            set { _sum = value; }
        }
    }

    public class WorksheetTabSourceAggregateDTO
    {
        private long _count;

        public long Count
        {
            get { return _count; }
            set { _count = value; }
        }

        /// <summary>
        /// Columns and Lists are never created by this class; both stay null until assigned, so set
        /// them before adding entries.
        /// </summary>
        private List<WorksheetTabSourceAggregateColumnDTO> _columns;

        public List<WorksheetTabSourceAggregateColumnDTO> Columns
        {
            get { return _columns; }
            set { _columns = value; }
        }

        private List<WorksheetTabSourceListVO> _lists;

        public List<WorksheetTabSourceListVO> Lists
        {
            get { return _lists; }
            set { _lists = value; }
        }
    }

    /// <summary>
    /// Code is nullable, so a formula can exist without one; nothing here validates Name,
    /// Expression or Content.
    /// </summary>
    public class WorksheetTabSourceFormulaVO
    {
        public int? Code { get; set; }
        public string Name { get; set; }
        public string Expression { get; set; }
        public string Content { get; set; }
    }

    /// <summary>
    /// List of nodes plus free-form properties; the nodes form a tree through each node's own Nodes
    /// list.
    /// </summary>
    public class WorksheetTabSourceListVO
    {
        public string Code { get; set; }

        public string SameAs { get; set; }

        public WorksheetTabSourceListType ListType { get; set; }

        public List<WorksheetNodeVO> Nodes { get; set; }

        public Dictionary<string, object> Properties { get; set; }

        /// <summary>
        /// Creates empty Nodes and Properties so searches, Equals and UseListTemplate work on a
        /// fresh list.
        /// </summary>
        public WorksheetTabSourceListVO()
        {
            Nodes = new List<WorksheetNodeVO>();
            Properties = new Dictionary<string, object>();
        }

        /// <summary>
        /// Chains to the default constructor first, so Nodes exists before FillWorksheetList
        /// appends to it; items and items.Items must be non-null.
        /// </summary>
        public WorksheetTabSourceListVO(DataFormFilterItemsDTO items)
            : this()
        {
            FillWorksheetList(Nodes, items.Items);
        }

        /// <summary>
        /// Converts filter items into nodes in order, copying Text to Label and Value to Value.
        /// Example: an item (Text "Group", Value "G") with one child (Text "Sub", Value "S")
        /// becomes a node Group/G whose Nodes holds Sub/S.
        /// </summary>
        private void FillWorksheetList(List<WorksheetNodeVO> nodes, List<FormFilterPageItemVO> items)
        {
            for (int i = 0; i < items.Count; i++)
            {
                var item = items[i];
                WorksheetNodeVO node = new WorksheetNodeVO();
                node.Label = item.Text;
                node.Value = item.Value;
                nodes.Add(node);
                // Recurses into the new node's Nodes, which must already exist on a fresh
                // WorksheetNodeVO; every item.Items must be a list, possibly empty, since null
                // throws at items.Count. Recursion depth equals the item tree's depth.
                FillWorksheetList(node.Nodes, item.Items);
            }
        }

        /// <summary>
        /// Returns the first node whose Value matches, checking each top-level node and then that
        /// node's own GetNodeByValue before moving to the next one. Example: nodes A ("1") and B
        /// ("2") searched for "2": A fails, A's search returns null, B is returned. No match gives
        /// null.
        /// </summary>
        public WorksheetNodeVO GetNodeByValue(string value)
        {
            WorksheetNodeVO node = null;
            foreach (WorksheetNodeVO nodeItem in Nodes)
            {
                // String == compares contents ordinally, and a null value matches a node whose
                // Value is null.
                if (nodeItem.Value == value)
                {
                    node = nodeItem;
                    break;
                }
                else
                {
                    node = nodeItem.GetNodeByValue(value);
                    if (node != null)
                    {
                        break;
                    }
                }
            }
            return node;
        }

        /// <summary>
        /// Same search order as GetNodeByValue but on Label, so duplicate labels resolve to the
        /// first one found.
        /// </summary>
        public WorksheetNodeVO GetNodeByLabel(string label)
        {
            WorksheetNodeVO node = null;
            foreach (WorksheetNodeVO nodeItem in Nodes)
            {
                if (nodeItem.Label == label)
                {
                    node = nodeItem;
                    break;
                }
                else
                {
                    node = nodeItem.GetNodeByLabel(label);
                    if (node != null)
                    {
                        break;
                    }
                }
            }
            return node;
        }

        /// <summary>
        /// Stores a list filled from Nodes in Properties under "listTemplate", then sets Nodes to
        /// null. Call it last: afterwards GetNodeByValue, GetNodeByLabel and Equals throw on the
        /// null Nodes, and a second call throws because the key already exists.
        /// </summary>
        public void UseListTemplate()
        {
            List<WorksheetNodeVO> templateNodes = new List<WorksheetNodeVO>();
            Properties.Add("listTemplate", templateNodes);
            FillWorksheetTemplateList(templateNodes, Nodes);
            Nodes = null;
        }

        private void FillWorksheetTemplateList(List<WorksheetNodeVO> templateNodes, List<WorksheetNodeVO> nodes)
        {
            foreach (WorksheetNodeVO nodeSource in nodes)
            {
                WorksheetNodeVO node = new WorksheetNodeVO();
                node.Label = nodeSource.Label;
                node.Value = nodeSource.Value;
                templateNodes.Add(nodeSource);
                FillWorksheetTemplateList(node.Nodes, nodeSource.Nodes);
            }
        }

        /// <summary>
        /// Compares only the node lists: equal counts and each pair equal by WorksheetNodeVO.Equals
        /// in the same order; Code, SameAs, ListType and Properties are ignored. This overload does
        /// not override object.Equals, and a null other throws.
        /// </summary>
        public bool Equals(WorksheetTabSourceListVO other)
        {
            if (this.Nodes.Count != other.Nodes.Count)
            {
                return false;
            }

            for (int i = 0; i < this.Nodes.Count; i++)
            {
                if (!this.Nodes[i].Equals(other.Nodes[i]))
                {
                    return false;
                }
            }

            return true;
        }
    }

    /// <summary>
    /// Represents a object that contains all relations between model items.
    /// </summary>
    public class WorksheetTabSourceModelDrillItemVO
    {
        /// <summary>
        /// Gets or sets a value indicating the relation is enabled.
        /// </summary>
        public bool Enabled { get; set; }

        /// <summary>
        /// Gets or sets a value indicating the name of the relation.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets a value indicating the code of the related model item.
        /// </summary>
        public string Code { get; set; }
    }

    public class WorksheetTabSourceModelItemTypeVO : ICloneable
    {
        /// <summary>
        /// Gets or sets the code of the type.
        /// </summary>
        public string Code { get; set; }

        /// <summary>
        /// Gets or sets the name of the type.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Returns a new object with the same Code and Name; strings are immutable, so the copy
        /// shares no changeable state.
        /// </summary>
        public object Clone()
        {
            return new WorksheetTabSourceModelItemTypeVO()
            {
                Code = this.Code,
                Name = this.Name
            };
        }
    }

    public class WorksheetTabSourceModelItemVO : ICloneable
    {
        /// <summary>
        /// Type code constants; nothing in this class checks TypeCode against them.
        /// </summary>
        public const string TYPE_CODE_COLUMN = "column";
        public const string TYPE_CODE_PAGE = "page";

        /// <summary>
        /// Gets or sets the type code of the model item.
        /// </summary>
        public string TypeCode { get; set; }

        /// <summary>
        /// Gets or sets the code of the model item.
        /// </summary>
        public string Code { get; set; }

        /// <summary>
        /// Gets or sets the name of the model item.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets the content of the model item.
        /// </summary>
        public string Content { get; set; }

        /// <summary>
        /// Copies all four string properties into a new object, which gives a complete independent
        /// copy since there is no nested state.
        /// </summary>
        public object Clone()
        {
            return new WorksheetTabSourceModelItemVO()
            {
                Code = this.Code,
                Content = this.Content,
                Name = this.Name,
                TypeCode = this.TypeCode
            };
        }
    }

    public class WorksheetTabSourceModelVO : ICloneable
    {
        /// <summary>
        /// Gets or sets the type of the model.
        /// </summary>
        public string Type { get; set; }

        /// <summary>
        /// Gets or sets the type code of the model.
        /// </summary>
        public string TypeCode { get; set; }

        /// <summary>
        /// Gets or sets the content of the model.
        /// </summary>
        public string Content { get; set; }

        /// <summary>
        /// Gets or sets the list of item types.
        /// </summary>
        public List<WorksheetTabSourceModelItemTypeVO> ItemTypes { get; set; } = new List<WorksheetTabSourceModelItemTypeVO>();

        /// <summary>
        /// Gets or sets the list of items.
        /// </summary>
        public List<WorksheetTabSourceModelItemVO> Items { get; set; } = new List<WorksheetTabSourceModelItemVO>();

        /// <summary>
        /// Gets or sets the application code.
        /// </summary>
        public int? ApplicationCode { get; set; }

        /// <summary>
        /// Deep copy: scalar properties are copied, and ItemTypes and Items are filled with clones
        /// of each element, so editing the copy's entries leaves the original untouched. A null
        /// list or element makes the loop throw.
        /// </summary>
        public object Clone()
        {
            WorksheetTabSourceModelVO model = new WorksheetTabSourceModelVO()
            {
                Type = this.Type,
                TypeCode = this.TypeCode,
                Content = this.Content,
                ApplicationCode = this.ApplicationCode
            };

            foreach (var itemType in this.ItemTypes)
            {
                model.ItemTypes.Add((WorksheetTabSourceModelItemTypeVO)itemType.Clone());
            }

            foreach (var item in this.Items)
            {
                model.Items.Add((WorksheetTabSourceModelItemVO)item.Clone());
            }

            return model;
        }
    }

    /// <summary>
    /// Page with a code, name, selected Value and caption, plus a node tree whose selected node is
    /// the one matching Value.
    /// </summary>
    public class WorksheetTabSourcePageVO
    {
        private string _code;
        private string _name;
        private string _value;
        private string _caption;
        private bool _isReadOnly;

        private readonly List<WorksheetNodeVO> _nodes;

        public string Code
        {
            get { return _code; }
            set { _code = value; }
        }

        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }

        public string Caption
        {
            get { return _caption; }
            set { _caption = value; }
        }

        public bool IsReadOnly
        {
            get { return _isReadOnly; }
            set { _isReadOnly = value; }
        }

        /// <summary>
        /// Pages start visible, while IsReadOnly starts false.
        /// </summary>
        private bool _isVisible = true;

        public bool IsVisible
        {
            get { return _isVisible; }
            set { _isVisible = value; }
        }

        /// <summary>
        /// Only the reference is fixed; callers add and remove nodes in this list directly.
        /// </summary>
        public List<WorksheetNodeVO> Nodes
        {
            get { return _nodes; }
        }

        public WorksheetTabSourcePageVO()
        {
            this._nodes = new List<WorksheetNodeVO>();
        }

        /// <summary>
        /// Returns string.Empty when no node matches Value, otherwise the matched node's Label,
        /// which may itself be null.
        /// </summary>
        public string GetNodeSelectedLabel()
        {
            WorksheetNodeVO node = this.GetNodeSelected();
            if (node == null)
            {
                return string.Empty;
            }
            else
            {
                return node.Label;
            }
        }

        /// <summary>
        /// The selected node is the first node, in GetNodeByValue order, whose Value equals this
        /// page's Value.
        /// </summary>
        public WorksheetNodeVO GetNodeSelected()
        {
            return this.GetNodeByValue(_value);
        }

        /// <summary>
        /// Same order as WorksheetTabSourceListVO.GetNodeByValue: each child, then its own
        /// GetNodeByValue, first hit wins; null when nothing matches or the list is empty.
        /// </summary>
        public WorksheetNodeVO GetNodeByValue(string value)
        {
            WorksheetNodeVO node;

            if (_nodes == null)
            {
                return null;
            }

            foreach (WorksheetNodeVO child in _nodes)
            {
                if (child.Value == value)
                {
                    return child;
                }
                else
                {
                    node = child.GetNodeByValue(value);
                    if (node != null)
                    {
                        return node;
                    }
                }
            }
            return null;
        }
    }

    public class WorksheetTabSourceRowCellValueDetailVO
    {
        public string Name { get; set; }

        /// <summary>
        /// Value is a non-nullable decimal, so an unset detail reads 0.
        /// </summary>
        public decimal Value { get; set; }

        public char OperatorType { get; set; }

        /// <summary>
        /// Adding to ChildrenValueDetail does not set the child's Parent; keep both links in step
        /// when building the tree.
        /// </summary>
        public WorksheetTabSourceRowCellValueDetailVO Parent { get; set; }

        public List<WorksheetTabSourceRowCellValueDetailVO> ChildrenValueDetail { get; set; }

        public WorksheetTabSourceRowCellValueDetailVO()
        {
            ChildrenValueDetail = new List<WorksheetTabSourceRowCellValueDetailVO>();
        }
    }

    public class WorksheetTabSourceRowCellVO
    {
        /// <summary>
        /// Alignment values for the "alignment" property; CreateHeaderCell uses ALIGNMENT_HEADER.
        /// </summary>
        public const string ALIGNMENT_HEADER = "header";
        public const string ALIGNMENT_LEFT = "left";
        public const string ALIGNMENT_RIGHT = "right";
        public const string ALIGNMENT_CENTER = "center";

        private long _code;

        public long Code
        {
            get { return _code; }
            set { _code = value; }
        }

        private long _columnIndex;

        public long ColumnIndex
        {
            get { return _columnIndex; }
            set { _columnIndex = value; }
        }

        private string _label;

        public string Label
        {
            get { return _label; }
            set { _label = value; }
        }

        private string _value;

        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }

        /// <summary>
        /// Created once in the constructor and never replaced, so the dictionary is always present.
        /// </summary>
        private readonly Dictionary<string, string> _properties;

        public Dictionary<string, string> Properties
        {
            get { return _properties; }
        }

        public WorksheetTabSourceRowCellVO()
        {
            _properties = new Dictionary<string, string>();
        }

        /// <summary>
        /// Creates a cell with five header properties, then runs the callback so it can set code,
        /// label and value or change those properties. The callback must update existing keys by
        /// indexer: calling Properties.Add with one of the five keys throws ArgumentException. A
        /// null action throws after the defaults are added.
        /// </summary>
        public static WorksheetTabSourceRowCellVO CreateHeaderCell(Action<WorksheetTabSourceRowCellVO> action)
        {
            var result = new WorksheetTabSourceRowCellVO();

            result.Properties.Add("type", "label");
            result.Properties.Add("alignment", ALIGNMENT_HEADER);
            result.Properties.Add("readonly", "true");
            result.Properties.Add("header", "column");
            result.Properties.Add("resizer", "true");

            action(result);

            return result;
        }
    }

    public class WorksheetTabSourceRowVO
    {
        private long _code;

        public long Code
        {
            get { return _code; }
            set { _code = value; }
        }

        private long _rowIndex;

        public long RowIndex
        {
            get { return _rowIndex; }
            set { _rowIndex = value; }
        }

        /// <summary>
        /// Unlike Properties, Cells can be replaced or set to null through the setter.
        /// </summary>
        private List<WorksheetTabSourceRowCellVO> _cells;

        public List<WorksheetTabSourceRowCellVO> Cells
        {
            get { return _cells; }
            set { _cells = value; }
        }

        private readonly Dictionary<string, string> _properties;

        public Dictionary<string, string> Properties
        {
            get { return _properties; }
        }

        public WorksheetTabSourceRowVO()
        {
            _properties = new Dictionary<string, string>();
            _cells = new List<WorksheetTabSourceRowCellVO>();
        }

        /// <summary>
        /// Returns the "id" property as an int when present and parseable, else null. Examples:
        /// "12" gives 12, "-3" gives -3, "abc" or a missing key gives null, and "3000000000"
        /// overflows int and gives null.
        /// </summary>
        public Int32? GetPropertyID()
        {
            int propID;
            // ContainsKey runs first so the indexer never meets a missing key.
            if (Properties.ContainsKey("id") && Int32.TryParse(Properties["id"], out propID))
            {
                return propID;
            }
            else
            {
                return null;
            }
        }
    }

    /// <summary>
    /// Represents a class that contains all rules from a source.
    /// </summary>
    public class WorksheetTabSourceRuleVO
    {
        /// <summary>
        /// Gets or sets a value indicating the type of rule.
        /// </summary>
        public WorksheetTabSourceRuleType Type { get; set; }

        /// <summary>
        /// Gets or sets a value indicating the name of worksheet model item to apply.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets a value indicating the message.
        /// </summary>
        public string Message { get; set; }
    }

    public class WorksheetTabSourceVO
    {
        private long _code;

        public long Code
        {
            get { return _code; }
            set { _code = value; }
        }

        private string _guid;

        public string Guid
        {
            get { return _guid; }
            set { _guid = value; }
        }

        private bool _visible;

        public bool Visible
        {
            get { return _visible; }
            set { _visible = value; }
        }

        private string _type;

        public string Type
        {
            get { return _type; }
            set { _type = value; }
        }

        private string _typeCode;

        public string TypeCode
        {
            get { return _typeCode; }
            set { _typeCode = value; }
        }

        private string _name;

        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        private string _description;

        public string Description
        {
            get { return _description; }
            set { _description = value; }
        }

        /// <summary>
        /// Aggregate is not created by the constructor and stays null until assigned.
        /// </summary>
        private WorksheetTabSourceAggregateDTO _aggregate;

        public WorksheetTabSourceAggregateDTO Aggregate
        {
            get { return _aggregate; }
            set { _aggregate = value; }
        }

        private readonly Dictionary<string, string> _properties;

        public Dictionary<string, string> Properties
        {
            get { return _properties; }
        }

        /// <summary>
        /// Gets or sets the list of rules.
        /// </summary>
        public List<WorksheetTabSourceRuleVO> Rules { get; set; } = new List<WorksheetTabSourceRuleVO>();

        private readonly List<WorksheetTabSourcePageVO> _pages;

        public List<WorksheetTabSourcePageVO> Pages
        {
            get { return _pages; }
        }

        /// <summary>
        /// Among the collections the constructor creates, only Rows has a setter, so it can be
        /// replaced or nulled, while Pages, Lists and Filters are fixed references.
        /// </summary>
        private List<WorksheetTabSourceRowVO> _rows;

        /// <summary>
        /// Gets or sets the list of rows.
        /// </summary>
        public List<WorksheetTabSourceRowVO> Rows
        {
            get { return _rows; }
            set { _rows = value; }
        }

        private readonly List<WorksheetTabSourceListVO> _lists;

        public List<WorksheetTabSourceListVO> Lists
        {
            get { return _lists; }
        }

        private readonly List<WorksheetFilterDTO> _filters;

        public List<WorksheetFilterDTO> Filters
        {
            get { return _filters; }
        }

        /// <summary>
        /// Gets or sets a value indicating the source model.
        /// </summary>
        public WorksheetTabSourceModelVO Model { get; set; } = new WorksheetTabSourceModelVO();

        /// <summary>
        /// Public field, not a property, created inline like Rules and Model.
        /// </summary>
        public List<WorksheetTabSourceFormulaVO> Formulas = new List<WorksheetTabSourceFormulaVO>();

        /// <summary>
        /// Creates the five backing collections so none of their getters return null on a new
        /// source.
        /// </summary>
        public WorksheetTabSourceVO()
        {
            _properties = new Dictionary<string, string>();
            _pages = new List<WorksheetTabSourcePageVO>();
            _rows = new List<WorksheetTabSourceRowVO>();
            _lists = new List<WorksheetTabSourceListVO>();
            _filters = new List<WorksheetFilterDTO>();
        }

        /// <summary>
        /// Maps each page's Name to its Value. Example: pages (Name "region", Value "R1") and (Name
        /// "unit", Value "U2") give {region: R1, unit: U2}; no pages give an empty dictionary.
        /// Duplicate names throw ArgumentException and a null Name throws ArgumentNullException;
        /// null Values are kept.
        /// </summary>
        public Dictionary<string, string> GetPagesValues()
        {
            Dictionary<string, string> result = new Dictionary<string, string>();
            foreach (var page in Pages)
            {
                result.Add(page.Name, page.Value);
            }
            return result;
        }
    }

    public class WorksheetTabVO
    {
        private long _code;

        public long Code
        {
            get { return _code; }
            set { _code = value; }
        }

        private string _guid;

        public string Guid
        {
            get { return _guid; }
            set { _guid = value; }
        }

        private string _name;

        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        private bool _visible;

        public bool Visible
        {
            get { return _visible; }
            set { _visible = value; }
        }

        /// <summary>
        /// Sources and Properties are created in the constructor and only their contents change.
        /// </summary>
        private readonly List<WorksheetTabSourceVO> _sources;

        public List<WorksheetTabSourceVO> Sources
        {
            get { return _sources; }
        }

        private readonly Dictionary<string, string> _properties;

        public Dictionary<string, string> Properties
        {
            get { return _properties; }
        }

        public WorksheetTabVO()
        {
            _sources = new List<WorksheetTabSourceVO>();
            _properties = new Dictionary<string, string>();
        }
    }

    public class WorksheetVO
    {
        private long _code;
        private string _guid;
        private string _name;
        private string _description;

        private readonly List<WorksheetTabVO> _tabs;
        /// <summary>
        /// TabIndex is a plain int; nothing here keeps it within the range of Tabs.
        /// </summary>
        private int _tabIndex;

        private readonly Dictionary<string, string> _properties;

        public long Code
        {
            get { return _code; }
            set { _code = value; }
        }

        public string Guid
        {
            get { return _guid; }
            set { _guid = value; }
        }

        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        public string Description
        {
            get { return _description; }
            set { _description = value; }
        }

        public List<WorksheetTabVO> Tabs
        {
            get { return _tabs; }
        }

        public int TabIndex
        {
            get { return _tabIndex; }
            set { _tabIndex = value; }
        }

        public Dictionary<string, string> Properties
        {
            get { return _properties; }
        }

        public WorksheetVO()
        {
            _tabs = new List<WorksheetTabVO>();
            _properties = new Dictionary<string, string>();
        }

        /// <summary>
        /// Joins the numbers with commas and no spaces; [3, 5, 8] gives "3,5,8", an empty list
        /// gives "", and a null list throws.
        /// </summary>
        public static string Stringfy(List<int> list)
        {
            StringBuilder result = new StringBuilder();
            for (int i = 0; i < list.Count; i++)
            {
                if (i > 0)
                {
                    result.Append(',');
                }
                result.Append(list[i].ToString());
            }
            return result.ToString();
        }

        /// <summary>
        /// Like the int overload, but a missing value leaves an empty slot: [1, null, 4] gives
        /// "1,,4".
        /// </summary>
        public static string Stringfy(List<int?> list)
        {
            StringBuilder result = new StringBuilder();
            for (int i = 0; i < list.Count; i++)
            {
                if (i > 0)
                {
                    result.Append(',');
                }
                if (!list[i].HasValue)
                {
                    result.Append(string.Empty);
                }
                else
                {
                    result.Append(list[i].ToString());
                }
            }
            return result.ToString();
        }

        /// <summary>
        /// Joins strings as they are, with no escaping: ["a,b", "c"] gives "a,b,c", which cannot be
        /// split back into two items; a null element adds nothing.
        /// </summary>
        public static string Stringfy(List<string> list)
        {
            StringBuilder result = new StringBuilder();
            for (int i = 0; i < list.Count; i++)
            {
                if (i > 0)
                {
                    result.Append(',');
                }
                result.Append(list[i]);
            }
            return result.ToString();
        }

        /// <summary>
        /// Lower-cases bool.ToString, so [true, false] gives "true,false".
        /// </summary>
        public static string Stringfy(List<bool> list)
        {
            StringBuilder result = new StringBuilder();
            for (int i = 0; i < list.Count; i++)
            {
                if (i > 0)
                {
                    result.Append(',');
                }
                result.Append(list[i].ToString().ToLower());
            }
            return result.ToString();
        }

        /// <summary>
        /// Splits on commas and keeps only parts int.TryParse accepts, dropping the rest without
        /// error. Examples: "1,2,3" gives [1,2,3]; "1,,4" gives [1,4], so positions from the
        /// nullable Stringfy overload are lost; "7,x" gives [7]; null or "" gives an empty list,
        /// never null.
        /// </summary>
        public static List<int> ParseToIntList(string value)
        {
            var result = new List<int>();

            if (string.IsNullOrEmpty(value))
            {
                return result;
            }

            var parts = value.Split(',');
            foreach (var part in parts)
            {
                int v;
                // TryParse allows a sign and surrounding whitespace, so " 5" and "-5" parse, while
                // an out-of-range value such as "99999999999" is skipped.
                if (int.TryParse(part, out v))
                {
                    result.Add(v);
                }
            }

            return result;
        }
    }
}
