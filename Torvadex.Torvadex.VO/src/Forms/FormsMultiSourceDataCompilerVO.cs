/*
 * Defines data-contract value objects for three shapes of data. The first is a context holding a
 * code, name and value, where the code is either a plain code or a "dimension|attribute" pair. The
 * second is a set of format contexts keyed by code, each owning a list of typed items that can be
 * searched by type, subtype and reference, and written to or read from one delimited string. The
 * third is a small expression tree of constants, parameters and functions with child parameters.
 * The Clone methods build new collections and new objects at each level, so a copy can be edited
 * without touching the source.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Runtime.Serialization;
using Resources = Torvadex.Torvadex.Resources;
using Newtonsoft.Json;

namespace Torvadex.Torvadex.VO.Forms
{
    /// <summary>
    /// Context entry whose ContextCode is either a single code or a "dimension|attribute" pair; the
    /// methods below tell the two forms apart by the presence of '|'.
    /// </summary>
    [DataContract]
    public class MultiFormSourceContextVO
    {
        #region Properties

        [DataMember]
        public string ContextCode { get; set; }
        [DataMember]
        public string Name { get; set; }
        [DataMember]
        public string Value { get; set; }

        #endregion

        #region Factory
        /// <summary>
        /// Uses the member's dimension id as the context code, the member id as the value and the
        /// member text as the name, passing through the three-argument overload.
        /// </summary>
        public static MultiFormSourceContextVO Create(FormTableDimensionMemberVO member)
        {
            return MultiFormSourceContextVO.Create(member.Dimension.Id, member.Id, member.Text);
        }
        /// <summary>
        /// The value is the member's unique id, using the data-member form when isDataMember is
        /// set. In that case the name also gains a suffix, for example "Sales" becomes "Sales
        /// (&lt;DataMember text&gt;)", with the suffix text taken from the resource messages.
        /// </summary>
        public static MultiFormSourceContextVO Create(Administration.DimensionVO dimension, Administration.MemberVO member, bool isDataMember)
        {
            return Create(dimension.getId(), (isDataMember ? member.GenerateUniqueIdDataMember(dimension) : member.GenerateUniqueId(dimension)), (isDataMember ? String.Format("{0} ({1})", member.getName(), Resources.Message.getText("DataMember")) : member.getName()));
        }
        /// <summary>
        /// Joins the two codes with '|', so ("REGION", "COUNTRY") gives the context code
        /// "REGION|COUNTRY". GetContextDimensionCode and IsContextDimensionAttribute later split
        /// this code apart again.
        /// </summary>
        public static MultiFormSourceContextVO Create(string dimensionCode, string attributeCode, string value, string name)
        {
            return Create(String.Format("{0}|{1}", dimensionCode, attributeCode), value, name);
        }
        /// <summary>
        /// The name passes through CleanName, so no stored Name holds a ';'.
        /// </summary>
        public static MultiFormSourceContextVO Create(string contextCode, string value, string name)
        {
            return new MultiFormSourceContextVO()
            {
                ContextCode = contextCode,
                Value = value,
                Name = CleanName(name),
            };
        }
        /// <summary>
        /// Strips every ';' from the name, so "A;B" becomes "AB"; a null or empty name is returned
        /// unchanged.
        /// </summary>
        private static string CleanName(string name)
        {
            if (String.IsNullOrEmpty(name))
            {
                return name;
            }

            name = name.Replace(";", "");

            return name;
        }
        #endregion

        /// <summary>
        /// For a member context the whole code is the dimension code. For an attribute context it
        /// is the part before the first '|', so "REGION|COUNTRY" gives "REGION". An empty
        /// ContextCode gives String.Empty.
        /// </summary>
        public string GetContextDimensionCode()
        {
            if (IsContextMember())
            {
                return ContextCode;
            }

            string dimensionCode = String.Empty;
            string attributeCode = String.Empty;

            if (IsContextDimensionAttribute(out dimensionCode, out attributeCode))
            {
                return dimensionCode;
            }

            return String.Empty;
        }
        public bool IsContextDimensionAttribute()
        {
            string dimensionCode;
            string attributeCode;

            return IsContextDimensionAttribute(out dimensionCode, out attributeCode);
        }
        /// <summary>
        /// Splits on '|' and needs at least two parts. "A|B|C" yields dimension "A" and attribute
        /// "B", and any parts after the second are ignored. "A|" counts as an attribute context
        /// with an empty attribute code. With no '|' it returns false and both outputs stay empty.
        /// </summary>
        public bool IsContextDimensionAttribute(out string dimensionCode, out string attributeCode)
        {
            dimensionCode = attributeCode = String.Empty;

            string[] delimitedContexts = ContextCode.Split('|');

            if (delimitedContexts.Length < 2)
            {
                return false;
            }

            dimensionCode = delimitedContexts[0];
            attributeCode = delimitedContexts[1];

            return true;
        }
        /// <summary>
        /// A member context is a non-empty code that contains no '|'.
        /// </summary>
        public bool IsContextMember()
        {
            return !String.IsNullOrEmpty(ContextCode) && !IsContextDimensionAttribute();
        }

        public bool IsEqual(MultiFormSourceContextVO context)
        {
            return IsEqual(context, true);
        }
        /// <summary>
        /// Compares ContextCode and Name by ordinal string equality, and Value too only when
        /// includeValue is true. Two contexts that differ only in Value are therefore equal when
        /// includeValue is false.
        /// </summary>
        public bool IsEqual(MultiFormSourceContextVO context, bool includeValue)
        {
            if (this.ContextCode != context.ContextCode)
            {
                return false;
            }

            if (this.Name != context.Name)
            {
                return false;
            }

            if (!includeValue)
            {
                return true;
            }

            if (this.Value != context.Value)
            {
                return false;
            }

            return true;
        }
        public MultiFormSourceContextVO Clone()
        {
            return new MultiFormSourceContextVO() 
            { 
                ContextCode = this.ContextCode, 
                Name = this.Name, 
                Value = this.Value,
            };
        }
    }

    /// <summary>
    /// List of format contexts, normally one per context code. HasItems and HasItemsValue are true
    /// when at least one context qualifies, and false for an empty list.
    /// </summary>
    [CollectionDataContract]
    public class MultiFormSourceFormatContextCollectionVO : List<MultiFormSourceFormatContextVO>
    {
        #region Properties

        #region Has items
        public bool HasItems
        {
            get
            {
                foreach (MultiFormSourceFormatContextVO item in this)
                {
                    if (item.HasItems)
                    {
                        return true;
                    }
                }
                return false;
            }
        }
        public bool HasItemsValue
        {
            get
            {
                foreach (MultiFormSourceFormatContextVO item in this)
                {
                    if (item.HasItemsValue)
                    {
                        return true;
                    }
                }
                return false;
            }
        }
        #endregion

        #endregion

        /// <summary>
        /// Clones each context, which in turn clones its item list, so the result shares no lists
        /// with this one.
        /// </summary>
        public MultiFormSourceFormatContextCollectionVO Clone()
        {
            MultiFormSourceFormatContextCollectionVO items = new MultiFormSourceFormatContextCollectionVO();

            foreach (MultiFormSourceFormatContextVO item in this)
            {
                items.Add(item.Clone());
            }

            return items;
        }
        /// <summary>
        /// Always appends a new context, even if one with the same code already exists; GetContext
        /// avoids this for ROWS and COLUMNS by searching first.
        /// </summary>
        public MultiFormSourceFormatContextVO Create(string contextCode)
        {
            MultiFormSourceFormatContextVO item = new MultiFormSourceFormatContextVO();
            item.ContextCode = contextCode;

            this.Add(item);

            return item;
        }
        /// <summary>
        /// Returns the first context whose code matches. Missing ROWS or COLUMNS contexts are
        /// created and added on demand, so repeated calls return the same object. Any other missing
        /// code, FORMAT_GROUP included, returns null.
        /// </summary>
        public MultiFormSourceFormatContextVO GetContext(string contextCode)
        {
            MultiFormSourceFormatContextVO context = this.Find(delegate(MultiFormSourceFormatContextVO c)
            {
                return c.ContextCode == contextCode;
            });

            if (context == null)
            {
                if (contextCode == MultiFormSourceFormatContextVO.ROWS)
                {
                    context = this.Create(MultiFormSourceFormatContextVO.ROWS);
                }
                else if (contextCode == MultiFormSourceFormatContextVO.COLUMNS)
                {
                    context = this.Create(MultiFormSourceFormatContextVO.COLUMNS);
                }
            }

            return context;
        }
    }

    /// <summary>
    /// Item list for one format context. Lookups are linear scans that match on type, an optional
    /// subtype, and sometimes reference type and reference.
    /// </summary>
    [CollectionDataContract]
    public class MultiFormSourceFormatContextItemCollectionVO : List<MultiFormSourceFormatContextItemVO>
    {
        public MultiFormSourceFormatContextItemCollectionVO Clone()
        {
            MultiFormSourceFormatContextItemCollectionVO items = new MultiFormSourceFormatContextItemCollectionVO();

            foreach (MultiFormSourceFormatContextItemVO item in this)
            {
                items.Add(item.Clone());
            }

            return items;
        }

        /// <summary>
        /// Builds an item from the given fields, appends it and returns it; no check is made for an
        /// existing item with the same keys.
        /// </summary>
        public MultiFormSourceFormatContextItemVO Create(MultiFormSourceFormatContextItemType type,
                                                         MultiFormSourceFormatContextItemSubType subType,
                                                         MultiFormSourceFormatContextItemObjectType referenceType,
                                                         string reference,
                                                         string referenceValue,
                                                         MultiFormSourceFormatContextItemObjectType definitionType,
                                                         string definition)
        {
            MultiFormSourceFormatContextItemVO item = new MultiFormSourceFormatContextItemVO();

            item.Type = type;
            item.SubType = subType;
            item.ReferenceType = referenceType;
            item.Reference = reference;
            item.ReferenceValue = referenceValue;
            item.DefinitionType = definitionType;
            item.Definition = definition;

            this.Add(item);

            return item;
        }

        /// <summary>
        /// Returns the first item that matches type, reference type and reference, or null if none
        /// does. A null subType matches any subtype, and Reference is compared by ordinal string
        /// equality.
        /// </summary>
        public MultiFormSourceFormatContextItemVO GetItem(MultiFormSourceFormatContextItemType type,
                                                          MultiFormSourceFormatContextItemSubType? subType, 
                                                          MultiFormSourceFormatContextItemObjectType referenceType,
                                                          string reference)
        {
            return Find(delegate(MultiFormSourceFormatContextItemVO i)
            {
                if (i.Type == type)
                {
                    if (!subType.HasValue || i.SubType == subType.Value)
                    {
                        if (i.ReferenceType == referenceType)
                        {
                            return (i.Reference == reference);                            
                        }
                    }
                }
                return false;
            });
        }
        /// <summary>
        /// Returns every item of the given type, filtered by subtype only when one is supplied. The
        /// result is a new list, empty when nothing matches, never null.
        /// </summary>
        public List<MultiFormSourceFormatContextItemVO> GetItems(MultiFormSourceFormatContextItemType type,
                                                                 MultiFormSourceFormatContextItemSubType? subType)
        {
            return FindAll(delegate(MultiFormSourceFormatContextItemVO i)
            {
                return (i.Type == type && (!subType.HasValue || i.SubType == subType.Value));
            });
        }
        /// <summary>
        /// Matches on type alone, because a null subtype accepts any subtype; returns the first
        /// match or null.
        /// </summary>
        public MultiFormSourceFormatContextItemVO GetItem(MultiFormSourceFormatContextItemType type)
        {
            return GetItem(type, null);
        }
        public MultiFormSourceFormatContextItemVO GetItem(MultiFormSourceFormatContextItemType type, MultiFormSourceFormatContextItemSubType? subType)
        {
            return Find(delegate(MultiFormSourceFormatContextItemVO i)
            {
                return (i.Type == type && (!subType.HasValue || i.SubType == subType.Value));
            });
        }
    }

    /// <summary>
    /// One format item. Its seven fields can also be carried as a single string, and the order used
    /// by Serialize must match the indices read by Deserialize.
    /// </summary>
    [DataContract]
    public class MultiFormSourceFormatContextItemVO
    {
        #region Constants

        //*** If this is changed then you must update the backwards compatibility (Deserialize).
        private const String DELIMITER_VALUES = "[(@@)]";

        #endregion

        #region Properties

        [DataMember]
        public MultiFormSourceFormatContextItemType Type { get; set; }
        [DataMember]
        public MultiFormSourceFormatContextItemSubType SubType { get; set; }
        [DataMember]
        public MultiFormSourceFormatContextItemObjectType ReferenceType { get; set; }
        [DataMember]
        public string Reference { get; set; }
        [DataMember]
        public string ReferenceValue { get; set; }
        [DataMember]
        public MultiFormSourceFormatContextItemObjectType DefinitionType { get; set; }
        [DataMember]
        public string Definition { get; set; }
        
        #endregion

        #region Constructor
        public MultiFormSourceFormatContextItemVO()
        {
        }
        /// <summary>
        /// Builds an item from a string made by Serialize. A null or empty string leaves every
        /// field at its default.
        /// </summary>
        public MultiFormSourceFormatContextItemVO(String value)
        {
            MultiFormSourceFormatContextItemVO item = MultiFormSourceFormatContextItemVO.Deserialize(value);

            if (item != null)
            {
                CopyFrom(item);
            }
        }
        #endregion

        #region Clone
        public MultiFormSourceFormatContextItemVO Clone()
        {
            return new MultiFormSourceFormatContextItemVO()
            {
                Type = this.Type,
                SubType = this.SubType,
                ReferenceType = this.ReferenceType,
                Reference = this.Reference,
                ReferenceValue = this.ReferenceValue,
                DefinitionType = this.DefinitionType,
                Definition = this.Definition,
            };
        }
        /// <summary>
        /// Copies all seven fields; used by the string constructor, because a constructor cannot
        /// replace its own instance with the one Deserialize returns.
        /// </summary>
        private void CopyFrom(MultiFormSourceFormatContextItemVO item)
        {
            this.Type = item.Type;
            this.SubType = item.SubType;
            this.ReferenceType = item.ReferenceType;
            this.Reference = item.Reference;
            this.ReferenceValue = item.ReferenceValue;
            this.DefinitionType = item.DefinitionType;
            this.Definition = item.Definition;
        }
        #endregion

        #region Factory
        /// <summary>
        /// Splits on the multi-character delimiter with StringSplitOptions.None, so empty fields
        /// keep their place and the indices stay aligned. Index 0, 1, 2 and 5 are parsed as
        /// integers and cast to the enums without a range check. Fewer than seven parts raise
        /// IndexOutOfRangeException, and a non-numeric enum part raises FormatException. The text
        /// fields must not contain the delimiter, or every later field shifts.
        /// </summary>
        private static MultiFormSourceFormatContextItemVO Deserialize(string value)
        {
            if (String.IsNullOrEmpty(value))
            {
                return null;
            }

            MultiFormSourceFormatContextItemVO item = new MultiFormSourceFormatContextItemVO();

            const String splitter = DELIMITER_VALUES;

            string[] values = value.Split(new string[] { splitter }, System.StringSplitOptions.None);

            item.Type = (MultiFormSourceFormatContextItemType)Int32.Parse(values[0]);
            item.SubType = (MultiFormSourceFormatContextItemSubType)Int32.Parse(values[1]);
            item.ReferenceType = (MultiFormSourceFormatContextItemObjectType)Int32.Parse(values[2]);
            item.Reference = values[3];
            item.ReferenceValue = values[4];
            item.DefinitionType = (MultiFormSourceFormatContextItemObjectType)Int32.Parse(values[5]);
            item.Definition = values[6];

            return item;
        }
        /// <summary>
        /// Writes the fields in a fixed order, with enums as their integer values. For example,
        /// Type 1, SubType 0, ReferenceType 2, Reference "R", ReferenceValue "V", DefinitionType 3
        /// and Definition "D" give "1[(@@)]0[(@@)]2[(@@)]R[(@@)]V[(@@)]3[(@@)]D". A null text field
        /// is written as nothing, so after a round trip it comes back as an empty string.
        /// </summary>
        public string Serialize()
        {
            StringBuilder value = new StringBuilder();

            value.Append((int)this.Type);
            value.Append(DELIMITER_VALUES);
            value.Append((int)this.SubType);
            value.Append(DELIMITER_VALUES);
            value.Append((int)this.ReferenceType);
            value.Append(DELIMITER_VALUES);
            value.Append(this.Reference);
            value.Append(DELIMITER_VALUES);
            value.Append(this.ReferenceValue);
            value.Append(DELIMITER_VALUES);
            value.Append((int)this.DefinitionType);
            value.Append(DELIMITER_VALUES);
            value.Append(this.Definition);

            return value.ToString();
        }
        #endregion
    }

    /// <summary>
    /// Groups format items under a context code; ROWS and COLUMNS are the codes that GetContext
    /// creates on demand.
    /// </summary>
    [DataContract]
    public class MultiFormSourceFormatContextVO
    {
        #region Constants
        /// <summary>
        /// These are static fields rather than constants and are compared by value, so callers that
        /// pass equal strings still match.
        /// </summary>
        public static String ROWS = "ROWS";
        public static String COLUMNS = "COLUMNS";
        public static String FORMAT_GROUP = "FORMAT_GROUP";
        #endregion

        #region Properties

        [DataMember]
        public String ContextCode { get; set; }

        [DataMember]
        public MultiFormSourceFormatContextItemCollectionVO Items { get; set; }

        #region Has items
        public bool HasItems
        {
            get
            {
                return (Items.Count > 0);
            }
        }
        /// <summary>
        /// True when at least one item has type Value, whatever its subtype.
        /// </summary>
        public bool HasItemsValue
        {
            get
            {
                return (Items.GetItems(MultiFormSourceFormatContextItemType.Value, null).Count > 0);
            }
        }
        #endregion

        #endregion

        /// <summary>
        /// Starts with an empty item list, so HasItems and HasItemsValue can run on a new instance
        /// without a null check.
        /// </summary>
        public MultiFormSourceFormatContextVO()
        {
            Items = new MultiFormSourceFormatContextItemCollectionVO();
        }
        /// <summary>
        /// Deep copy: the item list and each item are new objects, while the strings are shared
        /// because they are immutable.
        /// </summary>
        public MultiFormSourceFormatContextVO Clone()
        {
            return new MultiFormSourceFormatContextVO()
            {
                ContextCode = this.ContextCode,
                Items = this.Items.Clone(),
            };
        }
    }

    /// <summary>
    /// Child list of a function node in the expression tree; unlike the classes above, it carries
    /// no data-contract attributes.
    /// </summary>
    public class MultiFormSourceFormatExpressionItemCollectionVO : List<MultiFormSourceFormatExpressionItemVO>
    {
    }

    /// <summary>
    /// Leaf node holding a literal text value.
    /// </summary>
    public class MultiFormSourceFormatExpressionItemConstantVO : MultiFormSourceFormatExpressionItemVO
    {
        public String Value { get; set; }

        public MultiFormSourceFormatExpressionItemConstantVO(String value)
        {
            Value = value;
        }
    }

    /// <summary>
    /// Function node whose Type selects the function and whose Parameters hold the child nodes in
    /// order, which may themselves be functions.
    /// </summary>
    public class MultiFormSourceFormatExpressionItemFunctionVO : MultiFormSourceFormatExpressionItemVO
    {
        public MultiFormSourceFormatExpressionItemFunctionType Type { get; set; }
        public MultiFormSourceFormatExpressionItemCollectionVO Parameters { get; set; }

        public MultiFormSourceFormatExpressionItemFunctionVO()
        {
            Parameters = new MultiFormSourceFormatExpressionItemCollectionVO();
        }
        /// <summary>
        /// AddRange copies the element references into a new list, so later changes to the passed
        /// list do not affect Parameters; a null list makes AddRange throw ArgumentNullException.
        /// </summary>
        public MultiFormSourceFormatExpressionItemFunctionVO(MultiFormSourceFormatExpressionItemFunctionType type, List<MultiFormSourceFormatExpressionItemVO> parameters)
        {
            Parameters = new MultiFormSourceFormatExpressionItemCollectionVO();
            Type = type;
            Parameters.AddRange(parameters);
        }

    }

    /// <summary>
    /// Leaf node that refers to a parameter by Name.
    /// </summary>
    public class MultiFormSourceFormatExpressionItemParameterVO : MultiFormSourceFormatExpressionItemVO
    {
        public String Name { get; set; }
    }

    /// <summary>
    /// Abstract base for expression nodes; the protected constructor allows only subclasses to
    /// create instances.
    /// </summary>
    public abstract class MultiFormSourceFormatExpressionItemVO
    {
        protected MultiFormSourceFormatExpressionItemVO()
        {
        }
    }
}
