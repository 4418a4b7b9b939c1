/*
 * Extends the cube context value object with the application it belongs to.
 */
using System;
using Torvadex.Torvadex.VO.Administration;
using System.Runtime.Serialization;

namespace MelveRo.Model.DTO.CubeDTO
{
    public class CubeContextDTO : CubeContextVO
    {
        [DataMember]
        public long ApplicationCode { get; set; }

        /// <summary>
        /// Builds a new DTO from the members listed below plus the given application code. Any
        /// other member of the value object keeps its default in the result.
        /// </summary>
        public static CubeContextDTO Create(CubeContextVO cubeContext, long applicationCode)
        {
            return new CubeContextDTO()
            {
                Code = cubeContext.Code,
                Id = cubeContext.Id,
                XmlCode = cubeContext.XmlCode,
                ApplicationCode = applicationCode,
                Name = cubeContext.Name,
                Description = cubeContext.Description,
                Type = cubeContext.Type,
                Dimensions = cubeContext.Dimensions
            };
        }
    }
}
