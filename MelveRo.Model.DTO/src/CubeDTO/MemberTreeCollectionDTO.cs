/*
 * Wraps a single MemberTreeDTO so that a parent can hold its children as a list of these wrappers.
 */
namespace MelveRo.Model.DTO.CubeDTO
{
    public class MemberTreeCollectionDTO
    {
        public MemberTreeDTO MemberTree 
        { 
            get;
            set;
        }

        public MemberTreeCollectionDTO()
            :base()
        {

        }    
    }
}
