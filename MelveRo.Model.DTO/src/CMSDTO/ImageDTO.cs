/*
 * A plain image record, not a QueryDTO, holding a name, a code, a last-modified time, raw bytes
 * and a separate string form of the data.
 */
using System;
using System.Diagnostics.CodeAnalysis;

namespace MelveRo.Model.DTO.CMSDTO
{
    [ExcludeFromCodeCoverage]
    public class ImageDTO 
    {
        #region Construtores

        public ImageDTO()
        {

        }

        #endregion

        #region Propriedades

        public String Name { get; set; }

        /// <summary>
        /// Data and DataToString are set independently, and nothing here keeps them in step.
        /// </summary>
        public String DataToString { get; set; }

        public long Code { get; set; }

        public Byte[] Data { get; set; }

        public DateTime LastModified { get; set; }

        #endregion
    }
}
