/*
 * Holds one dimension of a cube context, identified by DimensionId, together with its member and
 * attribute selections.
 */
using Torvadex.Torvadex.VO.Forms;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Torvadex.Torvadex.VO.Administration
{
    [Serializable()]
    [DataContract()]
    public class CubeContextDimensionVO
    {
        [DataMember()]
        public int Code { get; set; }
        [DataMember()]
        public string DimensionId { get; set; }
        [DataMember()]
        public List<CubeContextDimensionMemberVO> Members { get; set; }
        [DataMember()]
        public List<CubeContextDimensionAttributeVO> Attributes { get; set; }

        #region Construtores
        /// <summary>
        /// Both lists start empty so that CubeContextVO.Convert can add to them straight away.
        /// </summary>
        public CubeContextDimensionVO()
        {
            this.Members = new List<CubeContextDimensionMemberVO>();
            this.Attributes = new List<CubeContextDimensionAttributeVO>();
        }
        #endregion
    }
}
