/*
 * Carries a file's code, parent object code, object code, name and content on a QueryDTO subclass.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using MelveRo.Infrastructure.DTO.InfrastructureDTO;

namespace MelveRo.Model.DTO.CMSDTO
{
    [ExcludeFromCodeCoverage]
    public class FileSaveDTQ : QueryDTO
    {
        #region Construtores

        public FileSaveDTQ()
        {

        }

        #endregion
        #region Propriedades

        /// <summary>
        /// All three codes are Nullable&lt;long&gt;, so each can be left null independently of the
        /// others.
        /// </summary>
        public Nullable<long> Code { get; set; }

        public Nullable<long> ParentObjectCode { get; set; }

        public Nullable<long> ObjectCode { get; set; }

        public string Name { get; set; }

        public string Content { get; set; }

        #endregion
    }
}
