/*
 * Holds one entry of a dimension relationship: a member of dimension A linked to a list of members
 * of dimension B. Members are kept in two forms. Live MemberVO objects are not serialized; id
 * strings are, with the B ids joined by ';' into one string. Save turns the objects into ids, and
 * Load(CubeVO, DimensionVO, DimensionVO) rebuilds the objects from the ids.
 * DimensionRelationshipVO calls both for each of its entries.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Runtime.Serialization;

namespace Torvadex.Torvadex.VO.Administration
{
	[Serializable()]
    [DataContract()]
	public class DimensionRelationshipMemberVO
	{
        [DataMember]
		private DimensionRelationshipVO dimensionRelationship;
        public DimensionRelationshipVO DimensionRelationship
        {
            get { return this.dimensionRelationship; }
            set { this.dimensionRelationship = value; }
        }

        /// <summary>
        /// Carries [NonSerialized] and no [DataMember], so neither binary nor data contract
        /// serialization keeps the member object; only DimensionAMemberId survives.
        /// </summary>
        [NonSerialized]
		private MemberVO dimensionAMember;
        public MemberVO DimensionAMember
        {
            get { return this.dimensionAMember; }
            set { this.dimensionAMember = value; }
        }

        [NonSerialized]
		private List<MemberVO> dimensionBMembers;
        public List<MemberVO> DimensionBMembers
        {
            get { return this.dimensionBMembers; }
            set { this.dimensionBMembers = value; }
        }

        [DataMember]
        private string dimensionAMemberId;
        public string DimensionAMemberId
        {
            get { return this.dimensionAMemberId; }
            set { this.dimensionAMemberId = value; }
        }

        [DataMember]
		private string dimensionBMembersId;
        public string DimensionBMembersId
        {
            get { return this.dimensionBMembersId; }
            set { this.dimensionBMembersId = value; }
        }

		public DimensionRelationshipMemberVO ()
		{
            this.DimensionBMembers = new List<MemberVO>();
		}

        public DimensionRelationshipMemberVO(DimensionRelationshipVO dimensionRelationship) {
            this.DimensionRelationship = dimensionRelationship;
            this.DimensionBMembers = new List<MemberVO>();
        }

		public DimensionRelationshipMemberVO (DimensionRelationshipVO dimensionRelationship, MemberVO dimensionAMember, List<MemberVO> dimensionBMembers)
		{
            this.DimensionRelationship = dimensionRelationship;
            this.DimensionBMembers = new List<MemberVO>();
            
            this.DimensionAMember = dimensionAMember;
			this.DimensionBMembers = dimensionBMembers;
		}
        		
        /// <summary>
        /// Retrieves the ids and fills the objects with the correct values by using the ids.
        /// </summary>
        public void Load(CubeVO cube, DimensionVO dimensionA, DimensionVO dimensionB){
            // Each B id is resolved through getMemberById, and members are added in the same order
            // as the ids. That keeps each list position aligned with the ';'-separated string,
            // which Save depends on.
            this.DimensionAMember = dimensionA.getMemberById(this.DimensionAMemberId);
            string[] list = this.DimensionBMembersId.Split(';');
			this.DimensionBMembers = new List<MemberVO>();
			foreach (String id in list)
			{
                this.DimensionBMembers.Add(dimensionB.getMemberById(id));
            }
        }

        /// <summary>
        /// Fills the objects with the given members.
        /// </summary>
        public void Load(CubeVO cube, MemberVO dimensionMemberA, List<MemberVO> dimensionMembersB) {
            this.DimensionAMember = dimensionMemberA;
            this.DimensionBMembers = dimensionMembersB;
        }

		/// <summary>
		/// Saves the Dimension Members to the ids.
		/// </summary>
		public void Save ()
		{
			// When DimensionAMember is null, the stored id is left unchanged.
			if (this.DimensionAMember != null)
				this.DimensionAMemberId = this.DimensionAMember.Id;

			if (this.DimensionBMembersId == null)
				this.DimensionBMembersId = "";

			// The old id string is split before it is cleared, so a null entry in
			// DimensionBMembers can fall back to the old id at the same position. Example: old ids
			// 'x;y;z' with members [m1, null, m3] give m1's id, then 'y', then m3's id. A null
			// member with no old id at its position is dropped.
			String[] list = this.DimensionBMembersId.Split(';');
            this.DimensionBMembersId = "";
			                
			for(int i = 0; i < this.DimensionBMembers.Count; i++)
            {
                MemberVO member = this.DimensionBMembers[i];
                if(member != null)
                {
                    this.DimensionBMembersId += member.Id + ";";
                }
                else if (list.Length > i)
                {
                    this.DimensionBMembersId += list[i] + ";";
                }
            }

            // Every appended id ends with ';', so the last character is removed; an empty result
            // is left as it is.
            if (this.DimensionBMembersId.Length > 0)
            {
                this.DimensionBMembersId = this.DimensionBMembersId.Remove(this.DimensionBMembersId.Length - 1);
            }
		}

        /// <summary>
        /// Stores the given ids.
        /// </summary>
        public void Save(string dimensionAMemberId, string dimensionBMembersID)
        {
            this.DimensionAMemberId = dimensionAMemberId;
            this.DimensionBMembersId = dimensionBMembersID;
        }
	}
}
