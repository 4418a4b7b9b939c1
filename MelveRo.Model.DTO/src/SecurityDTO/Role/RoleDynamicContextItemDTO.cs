namespace MelveRo.Model.DTO.SecurityDTO.Role
{
    /// <summary>
    /// DTO com os dados da coluna da tabela dinamica
    /// </summary>
    public class RoleDynamicContextItemDTO
    {
        /// <summary>
        /// Chave da coluna
        /// </summary>
        public string Key { get; set; }
        /// <summary>
        /// Nome externo
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// Nome da coluna no banco de dados
        /// </summary>
        public string ColumnName { get; set; }
    }
}
