/*
 * Defines a relationship between two dimensions of a cube, made of DimensionRelationshipMemberVO
 * entries that link a member of dimension A to members of dimension B. The cube and both
 * dimensions are runtime objects left out of serialization. What is stored is the application
 * code, the two dimension ids and each entry's id strings. Save copies ids from the live objects
 * into these fields and saves every entry. Load resolves them back through a cube of the same
 * application.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml.Serialization;
using System.Runtime.Serialization;
using System.ComponentModel;

namespace Torvadex.Torvadex.VO.Administration
{
    [Serializable()]
    [DataContract()]
    public class DimensionRelationshipVO
    {
        /// <summary>
        /// DELIMITER joins the codes when CacheDependencyDataTable is written. ER_DELIMITER is the
        /// same ';' escaped for Regex.Split when the string is read back.
        /// </summary>
        private const string DELIMITER = ";";
        private const string ER_DELIMITER = "\\;";

        [DataMember]
        private int code;
        public int Code
        {
            get { return this.code; }
            set { this.code = value; }
        }

        [DataMember]
		private string name = null;    	
	    public string Name
        {
            get { return this.name; }
            set { this.name = value; }
        }

        [DataMember]
        private string description = null;
	    public string Description
        {
            get { return this.description; }
            set { this.description = value; }
        }

        [NonSerialized]
		private CubeVO cube = null;
        public CubeVO Cube
        {
            get { return this.cube; }
            set { this.cube = value; }
        }

        [NonSerialized]
		private DimensionVO dimensionA = null;
        public DimensionVO DimensionA
        {
            get { return this.dimensionA; }
            set { this.dimensionA = value; }
        }

        [NonSerialized]
    	private DimensionVO dimensionB = null;
        public DimensionVO DimensionB
        {
            get { return this.dimensionB; }
            set { this.dimensionB = value; }
        }

        [DataMember]
		private List<DimensionRelationshipMemberVO> relationships;       
        public List<DimensionRelationshipMemberVO> Relationships
        {
            get { return this.relationships; }
            set { this.relationships = value; }
        }

        [DataMember]
		private int applicationCode;
        public int ApplicationCode
        {
            get { return this.applicationCode; }
            set { this.applicationCode = value; }
        }

        [DataMember]
		private string dimensionAId;
        public string DimensionAId
        {
            get { return dimensionAId; }
            set { dimensionAId = value; }
        }

        [DataMember]
        private string dimensionBId;
        public string DimensionBId
        {
            get { return dimensionBId; }
            set { dimensionBId = value; }
        }

        [DataMember]
        private DimensionRelationshipType type;
        public DimensionRelationshipType Type
        {
            get { return type; }
            set { type = value; }
        }

        [DataMember]
        private Nullable<int> dataTableCode;
        public Nullable<int> DataTableCode
        {
            get { return this.dataTableCode; }
            set { this.dataTableCode = value; }
        }

        [DataMember]
        private Nullable<int> dataTableColumnA;
        public Nullable<int> DataTableColumnA
        {
            get { return dataTableColumnA; }
            set { dataTableColumnA = value; }
        }

        [DataMember]
        private Nullable<int> dataTableColumnB;
        public Nullable<int> DataTableColumnB
        {
            get { return dataTableColumnB; }
            set { dataTableColumnB = value; }
        }
        
        [DataMember]
        private bool _cache;
        public bool Cache
        {
	        get
	        {
                return _cache;
	        }set
	        {
                _cache = value;
	        }
        }

        [DataMember]
        private string _cacheDependencyDataTable;
        public string CacheDependencyDataTable
        {
	        get
	        {
                return _cacheDependencyDataTable;
	        }
	        set
	        {
                _cacheDependencyDataTable = value;
	        }
        }

        /// <summary>
        /// Has no backing field and no [DataMember]. It is a typed view over
        /// CacheDependencyDataTable: the string is parsed on every read and rebuilt on every set.
        /// Changes made to a returned list are therefore not stored unless the list is assigned
        /// back.
        /// </summary>
        public List<int> CacheDependencyDataTables
        {
            get
            {
                List<int> lista = new List<int>();
                if (String.IsNullOrEmpty(this.CacheDependencyDataTable))
                {
                    return lista;
                }

                // Pieces that do not parse as Int32 are skipped. For example, '3;x;7' gives [3,
                // 7], and a null or empty string returns an empty list before any split.
                string[] tabelas = Regex.Split(this.CacheDependencyDataTable, DimensionRelationshipVO.ER_DELIMITER);

                foreach (string tabela in tabelas)
                {
                    Int32 codigo;
                    if (Int32.TryParse(tabela, out codigo))
                    {
                        lista.Add(codigo);
                    }
                }

                return lista;
            }
            set
            {
                // Codes are joined with ';' and no trailing delimiter: [3, 7] becomes '3;7', and
                // an empty list stores an empty string.
                StringBuilder sb = new StringBuilder();

                foreach (Int32 tabela in value)
                {
                    if (sb.Length > 0)
                    {
                        sb.Append(DELIMITER);
                    }

                    sb.Append(tabela);
                }

                CacheDependencyDataTable = sb.ToString();
            }
        }       

        [DataMember]
        private bool _reload;
        public bool Reload
        {
            get { return _reload; }
            set { _reload = value; }
        }
        
        /// <summary>
        /// New relationships start with an empty entry list and the Classic type.
        /// </summary>
        public DimensionRelationshipVO() {
            this.Relationships = new List<DimensionRelationshipMemberVO>();
            this.Type = DimensionRelationshipType.Classic;
        }

        /// <summary>
        /// Takes the dimension ids from the given DimensionVO objects through getId, so both
        /// arguments must be non-null. ApplicationCode is not set here and stays 0 until Save
        /// copies it from the cube.
        /// </summary>
        public DimensionRelationshipVO(int code, String name, CubeVO cube, DimensionVO dimensionA, DimensionVO dimensionB)
        {
            this.Relationships = new List<DimensionRelationshipMemberVO>();
            Code = code;
            Name = name;
            Cube = cube;
            DimensionA = dimensionA;
            DimensionB = dimensionB;
            this.dimensionAId = dimensionA.getId();
            this.dimensionBId = dimensionB.getId();
            this.Type = DimensionRelationshipType.Classic;
        }

        /// <summary>
        /// Id-only form: the dimension objects stay null, so a later Load with a cube of the
        /// matching application resolves them.
        /// </summary>
        public DimensionRelationshipVO(int code, String name, CubeVO cube, string dimensionAId, string dimensionBId, DimensionRelationshipType type)
        {
            this.Relationships = new List<DimensionRelationshipMemberVO>();
            Code = code;
            Name = name;
            Cube = cube;
            this.dimensionAId = dimensionAId;
            this.dimensionBId = dimensionBId;
            this.Type = type;
        }

        /// <summary>
        /// Loads the Relationships by their dimensions.
        /// </summary>
        public void Load(CubeVO cube)
        {
            // Does nothing when the cube belongs to another application. Otherwise it reloads in
            // two cases: when the dimensions have not been resolved yet, or when the cube's XML
            // code differs from that of the cube already held. The null check on DimensionA comes
            // first, so this.Cube is read only once DimensionA is set.
            if (cube.ApplicationCode == this.ApplicationCode) {
                if (this.DimensionA == null || !this.Cube.getXML().getCode().Equals(cube.getXML().getCode()))
                {
                    this.Cube = cube;
                    this.DimensionA = cube.GetDimensionById(this.DimensionAId);
                    this.DimensionB = cube.GetDimensionById(this.DimensionBId);

                    //Loading the relationships
                    foreach (DimensionRelationshipMemberVO relationship in this.Relationships)
                    {
                        // Entries are loaded after both dimensions are assigned, because each
                        // entry resolves its ids against them.
                        relationship.Load(cube, this.DimensionA, this.DimensionB);
                    }
                }
            }
        }

        /// <summary>
        /// Stores the codes
        /// </summary>
        public void Save() {
            // Needs Cube, DimensionA and DimensionB to be set. It overwrites the stored
            // application code and dimension ids from them, then has every entry turn its member
            // objects into id strings.
            this.ApplicationCode = this.Cube.ApplicationCode;
            this.DimensionAId = this.DimensionA.getId();
            this.DimensionBId = this.DimensionB.getId();

            foreach (DimensionRelationshipMemberVO relationship in this.Relationships)
            {
                relationship.Save();
            }
        }
    }
}
