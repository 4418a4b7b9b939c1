/*
 * Plain holder of a numeric code, a user login, a template item type and a name, with no logic and
 * no serialization attributes.
 */
using System;
using MelveRo.Model.DTO.ReportDTO;

namespace MelveRo.Model.DTO.DataFormDTO
{
    public class FinancialDisclosureStatementTemplateTypeVO
    {
        public int Code { get; set; }

        public String UserLogin { get; set; }

        public FinancialDisclosureStatementTemplateItemType Type { get; set; }

        public String Name { get; set; }
	}
}
