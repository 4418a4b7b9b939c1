/*
 * Describes a ratio for serialization: a name and description, a dimension id, a parent member id,
 * and two lists, one of child member ids and one of decimal percentages. The constructor starts
 * both lists empty. Nothing in the class ties their lengths together, so any pairing of ids with
 * percentages depends on the code that fills them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Torvadex.Torvadex.Resources;
using System.Runtime.Serialization;

namespace Torvadex.Torvadex.VO.Forms
{
    /// <summary>
    /// Classe FormRatioVO
    /// </summary>
    [Serializable]
    [DataContract]
    public class FormRatioVO
    {
        /// <summary>
        /// The data contract members are the private fields, so the field names define the
        /// serialized names.
        /// </summary>
        [DataMember]
        private String name;

        [DataMember]
        private String description;


        [DataMember]
        private String dimensionId;
        [DataMember]
        private String memberParentId;
        [DataMember]
        private List<String> membersChildId;
        [DataMember]
        private List<Decimal> membersChildPercentage;


        public String Name
        {
            get { return name; }
            set { name = value; }
        }

        public String Description
        {
            get { return description; }
            set { description = value; }
        }

        public String DimensionId
        {
            get { return dimensionId; }
            set { dimensionId = value; }
        }
        public String MemberParentId
        {
            get { return memberParentId; }
            set { memberParentId = value; }
        }
        /// <summary>
        /// The list setters replace the whole list, so a null assigned here is returned as it is.
        /// </summary>
        public List<String> MembersChildId
        {
            get { return membersChildId; }
            set { membersChildId = value; }
        }
        public List<Decimal> MembersChildPercentage
        {
            get { return membersChildPercentage; }
            set { membersChildPercentage = value; }
        }

        public FormRatioVO()
        {
            membersChildId = new List<String>();
            membersChildPercentage = new List<Decimal>();
        }
    }
}
