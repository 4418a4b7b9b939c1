/*
 * Pairs a user code and an application code with a cube publish option value, exposed as data
 * members.
 */
using Torvadex.Torvadex.VO.Administration;
using System.Runtime.Serialization;

namespace Torvadex.Torvadex.VO.Security
{
    [DataContract]
    public class UserApplicationVO
    {
        [DataMember]
        public string UserCode { get; set; }

        [DataMember]
        public int ApplicationCode { get; set; }

        [DataMember]
        public CubePublishOptionsType CubePublishOptions { get; set; }
    }
}
