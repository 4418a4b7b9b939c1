/*
 * Keeps a serializable role together with its data-level restriction, which lives in one of two
 * forms picked by IsDynamic: a static dimension/member collection (Context) or a dynamic
 * collection (DynamicContext). Both forms share the XML string _contextXML as their backing store.
 * Each collection property builds its cache from that string on first read, and the ContextXML
 * getter writes the cache matching IsDynamic back into it. IsDynamic therefore decides which
 * collection type the XML is written as and which one it is parsed back into. IsEqual compares the
 * descriptive fields and the items of the active context, in any order.
 */
namespace Torvadex.Torvadex.VO.Security
{
    /// <summary>
    /// Role to save in the model
    /// </summary>
    [System.Serializable]
    public class RoleTorvadexVO
    {
        /// <summary>
        /// Null until a code is assigned; the constructor sets it to null explicitly, and IsEqual
        /// never looks at it.
        /// </summary>
        private int? _code;
        private string _name;
        private string _description;
        private RoleType _type;
        /// <summary>
        /// Cache built from _contextXML on first read of Context, or assigned directly; null means
        /// it has not been built yet.
        /// </summary>
        private RoleTorvadexItemCollectionVO _context;
        /// <summary>
        /// Same role as _context for the dynamic form, filled by DynamicContext.
        /// </summary>
        private RoleTorvadexItemDynamicCollectionVO _dynamicContext;
        /// <summary>
        /// Serialized context shared by both forms; XML written for one form can only be parsed by
        /// the property of the matching type.
        /// </summary>
        private string _contextXML;
        private int _application;
        /// <summary>
        /// Chooses which collection ContextXML serializes and which one IsEqual compares.
        /// </summary>
        private bool _dynamic;

        /// <summary>
        /// Code (unique ID) for the role
        /// </summary>
        public int? Code
        {
            get { return _code; }
            set { _code = value; }
        }
        /// <summary>
        /// Name for the role
        /// </summary>
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }
        /// <summary>
        /// Description for the role
        /// </summary>
        public string Description
        {
            get { return _description; }
            set { _description = value; }
        }
        /// <summary>
        /// Role type
        /// </summary>
        public RoleType Type
        {
            get { return _type; }
            set { _type = value; }
        }
        /// <summary>
        /// Dimensions that defines the role (data level restriction)
        /// </summary>
        public RoleTorvadexItemCollectionVO Context
        {
            get
            {
                // Once built or assigned, the cache is returned as it is, so a later ContextXML
                // set does not reset it.
                if (_context == null)
                {
                    // No stored XML yields a new empty collection; CreateDictionary is only run on
                    // the parsed path.
                    if (string.IsNullOrEmpty(_contextXML))
                        _context = new RoleTorvadexItemCollectionVO();
                    else
                    {
                        // Bad XML throws here, because DeserializeContext passes the error on
                        // instead of yielding an empty collection, so a corrupt context never
                        // reads as no restriction.
                        _context = DeserializeContext(this._contextXML);
                        _context.CreateDictionary();
                    }
                }
                return _context;
            }
            set { _context = value; }
        }
        /// <summary>
        /// Context
        /// </summary>
        public string ContextXML
        {
            get
            {
                // The getter rewrites _contextXML from the active collection whenever that cache
                // exists or the string is empty, so edits made through Context or DynamicContext
                // reach the XML. Example: a role loaded with XML and never read through Context
                // returns the stored string unchanged, while a new role returns the XML of an
                // empty collection rather than an empty string.
                if (_dynamic)
                {
                    if (_dynamicContext != null || string.IsNullOrEmpty(_contextXML) == true)
                        _contextXML = SerializeContext(DynamicContext);
                }
                else
                {
                    if (_context != null || string.IsNullOrEmpty(_contextXML) == true)
                        _contextXML = SerializeContext(Context);
                }
                return _contextXML;
            }
            // Only replaces the string: if the active cache is already built, the next get
            // serializes that cache over this value.
            set { _contextXML = value; }
        }
        public int Application
        {
            get { return _application; }
            set { _application = value; }
        }
        public bool IsDynamic
        {
            get { return _dynamic; }
            set { _dynamic = value; }
        }
        public RoleTorvadexItemDynamicCollectionVO DynamicContext
        {
            get
            {
                // Same lazy pattern as Context: an existing cache wins, empty XML gives an empty
                // collection, and otherwise the XML is parsed and CreateDictionary is run.
                if (_dynamicContext != null)
                    return _dynamicContext;
                else
                {
                    if (string.IsNullOrEmpty(_contextXML))
                        _dynamicContext = new RoleTorvadexItemDynamicCollectionVO();
                    else
                    {
                        _dynamicContext = DeserializeDynamicContext(_contextXML);
                        _dynamicContext.CreateDictionary();
                    }
                }
                return _dynamicContext;
            }
            set { _dynamicContext = value; }
        }
        /// <summary>
        /// Name and Description start as empty strings, not null; Type keeps its enum default, and
        /// both caches stay unbuilt until first read.
        /// </summary>
        public RoleTorvadexVO()
        {
            _code = null;
            _name = "";
            _description = "";
            _dynamic = false;
        }

        /// <summary>
        /// Compares the current role with one passed as parameter.
        /// </summary>
        public bool IsEqual(RoleTorvadexVO roleToSave)
        {
            //Compares name
            if (Name != roleToSave.Name)
                return false;

            //Compares description
            if (Description != roleToSave.Description)
                return false;

            //Compares type
            if (Type != roleToSave.Type)
                return false;

            //Compares is dynamic
            if (IsDynamic != roleToSave.IsDynamic)
                return false;

            //Compares dynamic context
            if (IsDynamic)
            {
                //Compares table
                if (DynamicContext.DataTable != roleToSave.DynamicContext.DataTable)
                    return false;

                //Compares context
                if (DynamicContext.InnerList.Count != roleToSave.DynamicContext.InnerList.Count)
                    return false;

                // With equal counts, each item here only has to find some item in the other list
                // with the same Key and ColumnName, in any order. Duplicates are not counted:
                // A,A,B against A,B,B passes, since every item on the left finds a match.
                foreach (RoleTorvadexItemDynamicVO dimension in DynamicContext.InnerList)
                {
                    RoleTorvadexItemDynamicVO dimensionToSave
                        = roleToSave.DynamicContext.InnerList.Find(
                        delegate(RoleTorvadexItemDynamicVO d) { return d.Key == dimension.Key && d.ColumnName == dimension.ColumnName; });

                    if (dimensionToSave == null)
                        return false;
                }
            }
            else
            {
                //Compares context
                if (this.Context.Count != roleToSave.Context.Count)
                    return false;

                // Reading Context builds each role's cache from XML if it was not built yet, so
                // after this comparison ContextXML returns a freshly serialized string instead of
                // the stored one.
                foreach (RoleTorvadexItemVO dimension in this.Context.InnerList)
                {
                    // An item matches only when DimensionID, MemberID and MemberRelationShip are
                    // all equal; order does not matter, and duplicates follow the same rule as the
                    // dynamic branch.
                    RoleTorvadexItemVO dimensionToSave
                        = roleToSave.Context.InnerList.Find(
                        delegate(RoleTorvadexItemVO d) { return d.DimensionID == dimension.DimensionID && d.MemberID == dimension.MemberID && d.MemberRelationShip == dimension.MemberRelationShip; });

                    if (dimensionToSave == null)
                        return false;
                }
            }

            // Code and Application take no part in the comparison, and roleToSave must be non-null
            // since its fields are read from the first check on.
            return true;
        }

        /// <summary>
        /// Serialize the context to a xml.
        /// </summary>
        private string SerializeContext(RoleTorvadexItemCollectionVO context)
        {
            // The writer uses the default settings from Framework.Util.Serialization, and the
            // buffer is decoded as UTF-8, which DeserializeContext mirrors when it turns the
            // string back into bytes.
            System.IO.MemoryStream strm = new System.IO.MemoryStream();
            System.Xml.Serialization.XmlSerializer xs = new System.Xml.Serialization.XmlSerializer(typeof(RoleTorvadexItemCollectionVO));
            System.Xml.XmlWriter writer = System.Xml.XmlWriter.Create(strm, Framework.Util.Serialization.GetDefaultXmlWriteSettings());
            xs.Serialize(writer, context);
            return new System.Text.UTF8Encoding().GetString(strm.ToArray());
        }
        /// <summary>
        /// Serialize the context to a xml.
        /// </summary>
        private string SerializeContext(RoleTorvadexItemDynamicCollectionVO context)
        {
            // Same steps for the dynamic collection type; its output can be parsed back only by
            // DeserializeDynamicContext.
            System.IO.MemoryStream strm = new System.IO.MemoryStream();
            System.Xml.Serialization.XmlSerializer xs = new System.Xml.Serialization.XmlSerializer(typeof(RoleTorvadexItemDynamicCollectionVO));
            System.Xml.XmlWriter writer = System.Xml.XmlWriter.Create(strm, Framework.Util.Serialization.GetDefaultXmlWriteSettings());
            xs.Serialize(writer, context);
            return new System.Text.UTF8Encoding().GetString(strm.ToArray());
        }

        /// <summary>
        /// Deserialize context from a xml.
        /// </summary>
        private RoleTorvadexItemCollectionVO DeserializeContext(string xml)
        {
            // Any parse failure is passed on to the caller, and a type mismatch makes "as"
            // return null from a successful parse.
            System.Xml.Serialization.XmlSerializer xs = new System.Xml.Serialization.XmlSerializer(typeof(RoleTorvadexItemCollectionVO));
            // The string is encoded as UTF-8 to match the decoding used by SerializeContext.
            System.IO.MemoryStream strm = new System.IO.MemoryStream(new System.Text.UTF8Encoding().GetBytes(xml));
            return xs.Deserialize(strm) as RoleTorvadexItemCollectionVO;
        }
        /// <summary>
        /// Deserialize context from a xml.
        /// </summary>
        private RoleTorvadexItemDynamicCollectionVO DeserializeDynamicContext(string xml)
        {
            // Same behaviour as DeserializeContext, for the dynamic collection type.
            System.Xml.Serialization.XmlSerializer xs = new System.Xml.Serialization.XmlSerializer(typeof(RoleTorvadexItemDynamicCollectionVO));
            System.IO.MemoryStream strm = new System.IO.MemoryStream(new System.Text.UTF8Encoding().GetBytes(xml));
            return xs.Deserialize(strm) as RoleTorvadexItemDynamicCollectionVO;
        }
    }
}
