/*
 * Carries a string id and a RetrieveData flag on a QueryDTO subclass; the flag defaults to false.
 */
using System.Diagnostics.CodeAnalysis;
using MelveRo.Infrastructure.DTO.InfrastructureDTO;

namespace MelveRo.Model.DTO.CMSDTO
{
    [ExcludeFromCodeCoverage]
    public class ImageDTQ : QueryDTO
    {
        #region Construtores

        public ImageDTQ()
        {

        }

        #endregion

        #region Propriedades

        public string Id { get; set; }

        public bool RetrieveData { get; set; }


        #endregion
    }
}
