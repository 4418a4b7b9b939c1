using System.Collections.Generic;

namespace MelveRo.Model.DTO.SecurityDTO.User
{
    /// <summary>
    /// DTO com os itens disponíveis para trasnferência de usuário
    /// </summary>
    public class UserSecurityTransferAvailableDTO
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
        /// Extra text for the item. It is set only through AddComplement.
        /// </summary>
        public string Complement { get; private set; }
        /// <summary>
        /// Informa se deve mostrar a expansão do item
        /// </summary>
        public bool ShowExpand { get; private set; }
        /// <summary>
        /// Informa se está expandido
        /// </summary>
        public bool Expanded { get; private set; }
        /// <summary>
        /// Informa se está selecionado
        /// </summary>
        public bool Selected { get; set; }
        /// <summary>
        /// Informa se deve mostrar o botão de remover
        /// </summary>
        public bool ShowRemoveChild { get; set; }
        /// <summary>
        /// Ícone a mostrar
        /// </summary>
        public string Icon { get; private set; }
        /// <summary>
        /// Lista de filhos do item
        /// </summary>
        public List<UserSecurityTransferAvailableDTO> Childs { get; private set; }

        /// <summary>
        /// Total de itens filhos
        /// </summary>
        public int TotalItems { get; private set; }

        /// <summary>
        /// Monta o DTO que representa a hierarquia dos objetos para a árbore de grupo no explorer
        /// </summary>
        /// <param name="name">Nome a ser mostrado na árvore</param>
        /// <param name="showExpand">Flag que identifica se os item deve ser mostrado com a opção de expandir</param>
        public void Create(string name, bool showExpand = true)
        {
            // Code and icon become empty strings. The item is not expanded.
            this.Create(string.Empty, name, string.Empty, showExpand, false);
        }

        /// <summary>
        /// Monta o DTO que representa a hierarquia dos objetos para a árbore de grupo no explorer
        /// </summary>
        /// <param name="name">Nome a ser mostrado na árvore</param>
        /// <param name="icon">Ícone a ser mostrado</param>
        /// <param name="showExpand">Flag que identifica se os item deve ser mostrado com a opção de expandir</param>
        /// <param name="expanded">Flag que identifica se os item deve ser mostrado com o sub-itens expandidos</param>
        public void Create(string name, string icon, bool showExpand = true, bool expanded = false)
        {
            this.Create(string.Empty, name, icon, showExpand, expanded);
        }

        /// <summary>
        /// Monta o DTO que representa a hierarquia dos objetos para a árbore de grupo no explorer
        /// </summary>
        /// <param name="code">Código de identificação do item</param>
        /// <param name="name">Name a ser mostrado na árvore</param>
        /// <param name="icon">Ícone a ser mostrado</param>
        /// <param name="showExpand">Flag que identifica se os item deve ser mostrado com a opção de expandir</param>
        /// <param name="expanded">Flag que identifica se os item deve ser mostrado com o sub-itens expandidos</param>
        public void Create(string code, string name, string icon,
            bool showExpand = true, bool expanded = false)
        {
            // Create must run before any AddChild call, because Childs is assigned only here.
            // Calling it again replaces Childs with a new empty list.
            this.Code = code;
            this.Name = name;
            this.Icon = icon;
            this.ShowExpand = showExpand;
            this.Expanded = expanded;
            this.Childs = new List<UserSecurityTransferAvailableDTO>();
        }

        public void AddComplement(string complement)
        {
            // Replaces any earlier complement. The other fields are left unchanged.
            this.Complement = complement;
        }

        /// <summary>
        /// Acidiona um DTO que representa um item de nível filho
        /// </summary>
        /// <param name="child">DTO do item a ser adicionado</param>
        public void AddChild(UserSecurityTransferAvailableDTO child)
        {
            // A null child is ignored, and the counts stay as they are.
            if (child == null)
            {
                return;
            }

            // Links the child to this node's Code, so set Code through Create before adding
            // children.
            child.ParentCode = this.Code;

            this.Childs.Add(child);

            // Recomputes TotalItems over the whole subtree after every addition.
            this.SetTotalItems();
        }

        /// <summary>
        /// Acidiona um DTO que representa um item de nível filho
        /// </summary>
        /// <param name="child">DTO do item a ser adicionado</param>
        public void AddChildSection(UserSecurityTransferAvailableDTO child)
        {
            if (child == null)
            {
                return;
            }

            child.ParentCode = this.Code;
            // A section with no children cannot be expanded, so its expand option is hidden.
            if (child.Childs == null || child.Childs.Count == 0)
            {
                child.ShowExpand = false;
            }

            this.Childs.Add(child);
            if (child.Childs != null &&  child.Childs.Count > 0)
            {
                this.TotalItems += child.Childs.Count;
            }

            this.SetTotalItems();
        }

        /// <summary>
        /// Acidiona um lista de DTO's que representam itens de nível filho
        /// </summary>
        /// <param name="childs">Lista de DTO de itens a ser adicionados</param>
        public void AddChilds(List<UserSecurityTransferAvailableDTO> childs)
        {
            // A null or empty list adds nothing and leaves TotalItems unchanged.
            if (childs == null || childs.Count == 0)
            {
                return;
            }

            foreach (var c in childs)
            {
                c.ParentCode = this.Code;
                // Each call recounts the subtree, so adding n items recounts n times.
                this.AddChild(c);
            }
        }

        private void SetTotalItems()
        {
            // TotalItems holds the number of leaves, not the number of direct children.
            this.TotalItems = CountRootWithoutChildrenAndLeaves();
        }

        /// <summary>
        /// Calcula o total de itens, excluindo as aplicação sem filhos como itens
        /// </summary>
        /// <returns></returns>
        public int CountRootWithoutChildrenAndLeaves()
        {
            // Counts the leaves of the subtree. For example, children A with no children and B
            // with two leaves give 1 + 2 = 3. A node with no children counts as 0, and Childs must
            // not be null.
            var count = 0;

            foreach (var c in this.Childs)
            {
                if (c.Childs == null || c.Childs.Count == 0)
                {
                    count++;
                }
                else
                {
                    count += c.CountRootWithoutChildrenAndLeaves();
                }
            }
            return count;
        }
    }
}
