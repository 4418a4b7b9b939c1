/*
 * Query object adding a user login and an identity column name to the QueryDTO base.
 */
using System;
using MelveRo.Infrastructure.DTO.InfrastructureDTO;

namespace MelveRo.Model.DTO.DataFormDTO
{
    public class FinancialDisclosureStatementTemplateTypeUpgradeDTQ : QueryDTO
    {
        public String UserLogin { get; set; }

        public String IdentityColumnName { get; set; }
    }
}
