using MelveRo.Infrastructure.DTO.InfrastructureDTO;
using Torvadex.Torvadex.VO.Security;
using System.Collections.Generic;

namespace MelveRo.Model.DTO.SecurityDTO.User
{
    /// <summary>
    /// DTQ para salvar ou editar um usuário de explorer
    /// </summary>
    public class UserExplorerSaveDTQ : QueryDTO
    {
        /// <summary>
        /// Backing fields for the properties below. Nullable codes leave the object and parent
        /// unset when no value is given.
        /// </summary>
        private UserVO _user;
        private long? _objectCode;
        private long? _parentObjectCode;
        private string _name;
        private string _description;
        /// <summary>
        /// The IsBlocked property reads and writes this field, so both refer to the same value.
        /// </summary>
        public bool _isBlocked;
        private List<int> _applicationsAccessAllowed;

        /// <summary>
        /// Dto do usuário
        /// </summary>
        public UserVO User { get => _user; set => _user = value; }

        /// <summary>
        /// Código objeto
        /// </summary>
        public long? ObjectCode { get => _objectCode; set => _objectCode = value; }

        /// <summary>
        /// Código do objeto pai
        /// </summary>
        public long? ParentObjectCode { get => _parentObjectCode; set => _parentObjectCode = value; }

        /// <summary>
        /// Nome do objeto
        /// </summary>
        public string Name { get => _name; set => _name = value; }

        /// <summary>
        /// Descrição do objeto
        /// </summary>
        public string Description { get => _description; set => _description = value; }

        /// <summary>
        /// Identifica se o usuário está bloqueado e indisponível para uso no acesso
        /// </summary>
        public bool IsBlocked { get => _isBlocked; set => _isBlocked = value; }

        /// <summary>
        /// Aplicactões que o usuário tem acesso
        /// </summary>
        public List<int> ApplicationsAccessAllowed { get => _applicationsAccessAllowed; set => _applicationsAccessAllowed = value; }

        /// <summary>
        /// ctor
        /// </summary>
        public UserExplorerSaveDTQ()
        {
            // Starts with an empty list, so an unset ApplicationsAccessAllowed is empty rather
            // than null. Callers can add application codes without a null check.
            _applicationsAccessAllowed = new List<int>();
        }
    }
}
