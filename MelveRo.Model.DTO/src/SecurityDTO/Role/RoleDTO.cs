using MelveRo.Model.DTO.FormDTO;
using Torvadex.Torvadex.VO.Security;
using System;

namespace MelveRo.Model.DTO.SecurityDTO.Role
{
    /// <summary>
    /// classe dto de uma role
    /// </summary>
    public class RoleDTO
    {
        /// <summary>
        /// Código da role
        /// </summary>
        public int? Code { get; set; }
        /// <summary>
        /// Nome da role
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// Descrição da role
        /// </summary>
        public string Description { get; set; }
        /// <summary>
        /// Tipo da role
        /// </summary>
        public RoleType Type { get; set; }
        /// <summary>
        /// Código da Aplicação
        /// </summary>
        public int ApplicationCode { get; set; }
        /// <summary>
        /// Identifica se a regra é dimanica ou estática
        /// </summary>
        public bool IsDynamic { get; set; }
        /// <summary>
        /// Contexto estático caso o IsDynamic for falso
        /// </summary>
        public System.Collections.Generic.List<FormFilterDTO> StaticContext { get; set; } = new System.Collections.Generic.List<FormFilterDTO>();
        /// <summary>
        /// Contexto dinâmico caso o IsDynamic for verdadeiro
        /// </summary>
        public RoleDynamicContextDTO DynamicContext { get; set; } = new RoleDynamicContextDTO();

        /// <summary>
        /// Valida se um item é igual ao outro
        /// </summary>
        /// <param name="role">Dto da role</param>
        /// <returns>Verdadeiro caso for igual</returns>
        public bool IsEqual(RoleDTO role)
        {
            // Code and ApplicationCode are not compared, so the same role under another code still
            // counts as equal.
            if (this.Name != role.Name)
            {
                return false;
            }

            if (this.Description != role.Description)
            {
                return false;
            }

            if (this.Type != role.Type)
            {
                return false;
            }

            if (this.IsDynamic != role.IsDynamic)
            {
                return false;
            }

            // Only the context for the current mode is compared. A dynamic role ignores
            // StaticContext, and a static role ignores DynamicContext.
            if (this.IsDynamic)
            {
                if (this.DynamicContext.TableName != role.DynamicContext.TableName)
                {
                    return false;
                }

                // Equal counts are required first. The matching below then ignores order.
                if (this.DynamicContext.Context.Count != role.DynamicContext.Context.Count)
                {
                    return false;
                }

                for (var i = 0; i < this.DynamicContext.Context.Count; i++)
                {
                    var dimension = this.DynamicContext.Context[i];
                    // A column matches by Key and ColumnName together. Name is not compared.
                    var find = role.DynamicContext.Context.Find(d => d.Key == dimension.Key && d.ColumnName == dimension.ColumnName);
                    if (find == null)
                    {
                        return false;
                    }
                }
            }
            else
            {
                if (this.StaticContext.Count != role.StaticContext.Count)
                {
                    return false;
                }

                for (var i = 0; i < this.StaticContext.Count; i++)
                {
                    var dimension = this.StaticContext[i];

                    // Dimensions are matched by DimensionId, not by position. Lists [d1, d2] and
                    // [d2, d1] compare equal.
                    var find = role.StaticContext.Find(d => d.DimensionId == dimension.DimensionId);
                    if (find == null)
                    {
                        return false;
                    }

                    // Both dimensions must hold the same number of members before the members are
                    // matched.
                    if (dimension.Members.Count != find.Members.Count)
                    {
                        return false;
                    }

                    for (var j = 0; j < dimension.Members.Count; j++)
                    {
                        var member = dimension.Members[j];
                        // A member matches only when MemberId, Relationship and HierarchyCode all
                        // agree.
                        var findMember = find.Members.Find(m => m.MemberId == member.MemberId && m.Relationship == member.Relationship && m.HierarchyCode == member.HierarchyCode);
                        if (findMember == null)
                        {
                            return false;
                        }
                    }
                }
            }

            return true;
        }
    }
}
