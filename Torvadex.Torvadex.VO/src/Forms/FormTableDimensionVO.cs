/*
 * Describes one dimension placed on a form table: its id and name, flags for time and account
 * dimensions and for saving in non-leaf members, the selected member, and the root collection of
 * its member tree. The constructor creates that root collection pointing back to the dimension.
 * Nested collections and members find their dimension through that link, and deserialization
 * restores it.
 */
#region IMPORts
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;
#endregion

namespace Torvadex.Torvadex.VO.Forms
{
    /// <summary>
    /// VO de objetos de classe FormTableDimension_VO.cs
    /// </summary>

    #region Serialization

    [System.Serializable()]
    [System.Runtime.Serialization.DataContract()]
    
    #endregion
    
    public class FormTableDimensionVO : IDeserializationCallback
    {
        #region Serialization
        
        /// <summary>
        /// Owning dimension collection; fixed at construction and exposed read-only.
        /// </summary>
        [System.Runtime.Serialization.DataMember()]
        private FormTableDimensionCollectionVO formTableDimensionCollection;
        [System.Runtime.Serialization.DataMember()]
        private string id;
        [System.Runtime.Serialization.DataMember()]
        private string name;
        [System.Runtime.Serialization.DataMember()]
        private FormTableDimensionMemberCollectionVO members;
        [System.Runtime.Serialization.DataMember()]
        private FormTableDimensionMemberVO memberSelected; //The member serSelected is used in the hierarchic choice option(DimensionHierarchicRender)
        [System.Runtime.Serialization.DataMember()]
        private bool isTimeDimension; //Example: 2015
        [System.Runtime.Serialization.DataMember()]
        private bool isAccountDimension; //Example: %
        [System.Runtime.Serialization.DataMember()]
        private bool saveInNonLeafMembers;
        /// <summary>
        /// Hash of id, kept in step by the Id setter.
        /// </summary>
        [System.Runtime.Serialization.DataMember()]
        private Int32 _idHash;
        #endregion

        #region PROPERTIES

        
        
        public FormTableDimensionCollectionVO FormTableDimensionCollection
        {
            get
            {
                return this.formTableDimensionCollection;
            }
        }
        
        
        public String Id
        {
            get { return this.id; }
            // The new id is hashed at once, so it must not be null.
            set
            {
                this.id = value;
                this._idHash = this.id.GetHashCode();
            }
        }

        public Int32 IdHash
        {
            get
            {
                return this._idHash;
            }
        }
        
        public String Name
        {
            get { return this.name; }
            set { this.name = value; }
        }
        
        /// <summary>
        /// Assigning a collection here does not set its Dimension; the collection keeps whatever
        /// dimension it already resolves.
        /// </summary>
        public FormTableDimensionMemberCollectionVO Members
        {
            get { return this.members; }
            set { this.members = value; }
        }
        
        public FormTableDimensionMemberVO MemberSelected
        {
            get { return this.memberSelected; }
            set { this.memberSelected = value; }
        }

        public bool IsTimeDimension
        {
            get
            {
                return this.isTimeDimension;
            }
            set
            {
                this.isTimeDimension = value;
            }
        }

        public bool IsAccountDimension
        {
            get
            {
                return this.isAccountDimension;
            }
            set
            {
                this.isAccountDimension = value;
            }
        }

        public bool SaveInNonLeafMembers
        {
            get
            {
                return this.saveInNonLeafMembers;
            }
            set
            {
                this.saveInNonLeafMembers = value;
            }
        }
        #endregion

        #region Construtores
        /// <summary>
        /// Cria um formTableDimension passando os parametros.
        /// </summary>
        /// <param name="formTableDimensionCollection"></param>
        public FormTableDimensionVO(FormTableDimensionCollectionVO formTableDimensionCollection)
        {
            this.formTableDimensionCollection = formTableDimensionCollection;
            this.members = new FormTableDimensionMemberCollectionVO(this);// Cada dimensуo precisa iniciar sua collection de members
        }
        #endregion

        #region PUBLIC FUNCTIONS


        /// <summary>
        /// Deepest level in the member tree, ignoring expansion; 0 when the tree is empty.
        /// </summary>
        public int getLevelMax()
        {
            return this.Members.getLevelMax();
        }
        #endregion

        /// <summary>
        /// Points the root collection's dimension back at this object after deserialization, so
        /// members can resolve Dimension through it.
        /// </summary>
        void IDeserializationCallback.OnDeserialization(object sender)
        {
            this.Members.Dimension = this;
        }
    }
}
