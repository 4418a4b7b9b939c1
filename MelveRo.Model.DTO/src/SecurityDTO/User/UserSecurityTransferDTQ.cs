using MelveRo.Infrastructure.DTO.InfrastructureDTO;
using System;
using System.Collections.Generic;

namespace MelveRo.Model.DTO.SecurityDTO.User
{
    /// <summary>
    /// DTQ para trasnferência das configurações de um usuario para outro
    /// </summary>
    public class UserSecurityTransferDTQ : QueryDTO
    {
        /// <summary>
        /// Código do usuário que será transferido os itens
        /// </summary>
        public long SourceUserCode { get; set; }
        /// <summary>
        /// Códigos dos usuários de destino
        /// </summary>
        public List<long> DestinationUsersCode { get; set; }
        /// <summary>
        /// Tipo para tratar a substituição das configurações do usuário
        /// </summary>
        public SecurityUserTransferType Type { get; set; }
        /// <summary>
        /// Códigos das aplicações que usuário tem acesso
        /// </summary>
        public List<int> Applications { get; set; }
        /// <summary>
        /// Indica se deve transferir as aplicações
        /// </summary>
        public bool TransferApplications { get; set; }
        /// <summary>
        /// Códigos das possíveis features da aplicação que o usuário tem acesso
        /// </summary>
        public List<string> ApplicationFeatures { get; set; }
        /// <summary>
        /// Indica se deve transferir as features
        /// </summary>
        public bool TransferFeatures { get; set; }
        /// <summary>
        /// Indica se deve transferir as permissões
        /// </summary>
        public bool TransferPermissions { get; set; }
        /// <summary>
        /// Códigos dos grupos que usuário participa
        /// </summary>
        public List<int> Groups { get; set; }
        /// <summary>
        /// Indica se deve transferir os grupos
        /// </summary>
        public bool TransferGroups { get; set; }
        /// <summary>
        /// Códigos das que que o usuário participa
        /// </summary>
        public List<int> Roles { get; set; }
        /// <summary>
        /// Indica se deve transferir as regras
        /// </summary>
        public bool TransferRoles { get; set; }
        /// <summary>
        /// Indica se deve transferir os parâmetros
        /// </summary>
        public bool TransferParameters { get; set; }
    }
}
