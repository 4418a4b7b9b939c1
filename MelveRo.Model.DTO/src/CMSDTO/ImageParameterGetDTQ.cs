/*
 * Pairs a RetrieveData flag with a GlobalParameterType from the ParameterDTO namespace on a
 * QueryDTO subclass, and the flag defaults to false.
 */
using System.Diagnostics.CodeAnalysis;
using MelveRo.Infrastructure.DTO.InfrastructureDTO;
using MelveRo.Model.DTO.ParameterDTO;

namespace MelveRo.Model.DTO.CMSDTO
{
    [ExcludeFromCodeCoverage]
    public class ImageParameterGetDTQ : QueryDTO
    {

        #region Construtores

        public ImageParameterGetDTQ()
        {

        }

        #endregion

        #region Propriedades

        public bool RetrieveData { get; set; }

        public GlobalParameterType GlobalParameterType { get; set; }
        #endregion
    }
}
