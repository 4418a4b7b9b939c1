/*
 * Carries one image code on a QueryDTO subclass; being a long, it is 0 until assigned.
 */
using System.Diagnostics.CodeAnalysis;
using MelveRo.Infrastructure.DTO.InfrastructureDTO;

namespace MelveRo.Model.DTO.CMSDTO
{
    [ExcludeFromCodeCoverage]
    public class ImageDeleteDTQ : QueryDTO
    {
        #region Construtores

        public ImageDeleteDTQ()
        {

        }

        #endregion

        #region Propriedades

        public long Code { get; set; }

        #endregion
    }
}
