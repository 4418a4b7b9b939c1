using MelveRo.Infrastructure.DTO.InfrastructureDTO;
using System;

namespace MelveRo.Model.DTO.SecurityDTO.User
{
    /// <summary>
    /// dados para autenticação do usuario utilizando multifator
    /// </summary>
    public class MultiFactorAuthenticationValidDTO:QueryDTO
    {
        /// <summary>
        /// data 
        /// </summary>
        public DateTime? Date { get; set; }

        /// <summary>
        /// cliente chimado
        /// </summary>
        public string Client { get; set; }

    }
}
