using System.Collections.Generic;

namespace MelveRo.Model.DTO.SecurityDTO.User
{
    /// <summary>
    /// DTO com os itens que não estão disponíveis para transferência de configurações de segurança em um usuário
    /// </summary>
    public class UserSecurityTransferDenyDTO
    {
        /// <summary>
        /// Código do filho a ser trasnferido
        /// </summary>
        public string Code { get; private set; }
        /// <summary>
        /// Código do filho da raiz (aplicação)
        /// </summary>
        public string ParentCode { get; private set; }
        /// <summary>
        /// Nome do item
        /// </summary>
        public string Name { get; private set; }
        /// <summary>
        /// Lista de filhos do item
        /// </summary>
        public List<UserSecurityTransferDenyDTO> Childs { get; private set; }

        public UserSecurityTransferDenyDTO()
        {
            // Starts with an empty list so AddChild works even before Create is called.
            Childs = new List<UserSecurityTransferDenyDTO>();
        }

        /// <summary>
        /// Monta o DTO que representa a hierarquia dos objetos para a árbore de grupo no explorer
        /// </summary>
        /// <param name="code">Código de identificação do item</param>
        /// <param name="name">Name a ser mostrado na árvore</param>
        public void Create(string code, string name)
        {
            // Calling it again replaces Childs with a new empty list and drops any items already
            // added.
            this.Code = code;
            this.Name = name;
            this.Childs = new List<UserSecurityTransferDenyDTO>();
        }

        /// <summary>
        /// Acidiona um DTO que representa um item de nível filho
        /// </summary>
        /// <param name="child">DTO do item a ser adicionado</param>
        public void AddChild(UserSecurityTransferDenyDTO child)
        {
            // A null child is ignored.
            if (child == null)
            {
                return;
            }

            // Links the child to this node's Code, so Code should be set first. Unlike the
            // available tree, no totals are kept here.
            child.ParentCode = this.Code;
            this.Childs.Add(child);
        }

        /// <summary>
        /// Acidiona um lista de DTO's que representam itens de nível filho
        /// </summary>
        /// <param name="childs">Lista de DTO de itens a ser adicionados</param>
        public void AddChilds(List<UserSecurityTransferDenyDTO> childs)
        {
            if (childs == null || childs.Count == 0)
            {
                return;
            }

            foreach (var c in childs)
            {
                c.ParentCode = this.Code;
                this.AddChild(c);
            }
        }
    }
}
