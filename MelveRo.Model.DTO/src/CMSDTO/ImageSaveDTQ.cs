/*
 * Carries an image's name, its data as a string, a file type and three nullable codes on a
 * QueryDTO subclass.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using MelveRo.Infrastructure.DTO.InfrastructureDTO;

namespace MelveRo.Model.DTO.CMSDTO
{
    [ExcludeFromCodeCoverage]
    public class ImageSaveDTQ : QueryDTO
    {
        #region Construtores

        public ImageSaveDTQ()
        {

        }

        #endregion
        #region Propriedades

        public string Name { get; set; }

        /// <summary>
        /// Data is a string here, unlike the byte array Data in ImageDTO.
        /// </summary>
        public string Data { get; set; }

        public Nullable<long> Code { get; set; }

        public Nullable<long> ParentCode { get; set; }

        public string FileType { get; set; }

        public Nullable<long> ObjectCode { get; set; }

        #endregion
    }
}
