/*
 * Models a member tree in which each node lists its children through MemberTreeCollectionDTO
 * wrappers. The constructor that takes a parent links the new node into that parent as a side
 * effect, so a tree is built top-down by passing each parent in.
 */
using System.Collections.Generic;
using MelveRo.Infrastructure.DTO.InfrastructureDTO;

namespace MelveRo.Model.DTO.CubeDTO
{
    public class MemberTreeDTO
    {
        public string MemberId
        {
            get;
            set;
        }

        public string MemberName
        {
            get;
            set;
        }

        public bool Collapsed
        {
            get;
            set;
        }

        public List<MemberTreeCollectionDTO> MembersTreeCollectionDTO
        {
            get;
            set;
        }

        /// <summary>
        /// This constructor leaves MembersTreeCollectionDTO null and Collapsed false.
        /// </summary>
        public MemberTreeDTO()
            : base()
        {
            
        }

        /// <summary>
        /// The argument is the parent, not a source to copy. A null parent produces a collapsed
        /// root. A non-null parent produces an expanded node that is appended to the parent's
        /// children, which mutates the parent.
        /// </summary>
        public MemberTreeDTO(MemberTreeDTO memberTreeDTO)
            : base()
        {            
            Collapsed = true;

            if (memberTreeDTO != null)
            {
                Collapsed = false;

                // The parent's child list is created on first use. For example, the first child of
                // a new root turns null into a list of one wrapper, and the second child makes it
                // two.
                if (memberTreeDTO.MembersTreeCollectionDTO == null)
                {
                    memberTreeDTO.MembersTreeCollectionDTO = new List<MemberTreeCollectionDTO>();
                }

                var memberTreeCollectionDTO = new MemberTreeCollectionDTO
                {
                    MemberTree = this
                };

                memberTreeDTO.MembersTreeCollectionDTO.Add(memberTreeCollectionDTO);
            }
        }
    }    
}
