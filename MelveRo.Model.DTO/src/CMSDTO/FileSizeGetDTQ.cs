/*
 * Carries one file code on a QueryDTO subclass; being a long, it is 0 until set.
 */
using System.Diagnostics.CodeAnalysis;
using MelveRo.Infrastructure.DTO.InfrastructureDTO;

namespace MelveRo.Model.DTO.CMSDTO
{
    [ExcludeFromCodeCoverage]
    public class FileSizeGetDTQ : QueryDTO
    {
        #region Construtores

        public FileSizeGetDTQ()
        {

        }

        #endregion

        #region Propriedades

        public long FileCode { get; set; }

        #endregion
    }
}
