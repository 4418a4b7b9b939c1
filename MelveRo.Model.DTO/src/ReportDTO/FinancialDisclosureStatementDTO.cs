/*
 * Query objects that describe a financial disclosure statement: a creation request, a report
 * request that carries the template file stream and a nested template, and the template with its
 * list of items. Each derives from QueryDTO, so each travels with whatever that base carries. The
 * item class is the only one with logic, turning its stored integer type into an enum.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;
using Torvadex.Torvadex.VO.Administration;
using System.Collections.Generic;
using System.IO;

namespace MelveRo.Model.DTO.ReportDTO
{

    public class FinancialDisclosureStatementCreateDTQ : QueryDTO
    {
        public int ApplicationCode {  get; set; }
        public string TemplateIdentityColumnName { get; set; }
    }

    public class FinancialDisclosureStatementReportDTQ : QueryDTO
    {
        public int ReportCode { get; set; }
        public int TemplaceCode { get; set; }
        public int Time { get; set; }
        public int Entity { get; set; }
        public string URLParameters { get; set; }
        public string Parameters { get; set; }
        /// <summary>
        /// The template arrives as a MemoryStream held in memory; nothing in this class disposes
        /// it, so whoever fills it decides its lifetime.
        /// </summary>
        public MemoryStream TemplateFile { get; set; }
        public string TemplateFileName { get; set; }
        public FinancialDisclosureStatementTemplateDTQ Template { get; set; }
        
        public string Culture { get; set; }

        public string TemplateAppReportIdentityColumnName { get; set; }
    }

    public class FinancialDisclosureStatementTemplateDTQ : QueryDTO
    {
        public int TemplaceCode { get; set; }
        public int ApplicationCode { get; set; }
        public string TemplateAppReportIdentityColumnName { get; set; }
        public CubeVO Cube { get; set; }
        public ApplicationVO Application { get; set; }
        public List<FinancialDisclosureStatementTemplateItemDTQ> Items { get; set; }
    }

    public class FinancialDisclosureStatementTemplateItemDTQ : QueryDTO
    {
        public int TemplaceCode { get; set; }
        public string Tag { get; set; }
        public int Type { get; set; }
        public string TypeDetail { get; set; }
        public string NoteNameURLParameter { get; set; }
        public string URLParameters { get; set; }
        public int? Form { get; set; }

        /// <summary>
        /// The cast does no range check, so an integer with no matching
        /// FinancialDisclosureStatementTemplateItemType member still comes back as that enum type.
        /// A switch over the result falls to its default branch for such values.
        /// </summary>
        public FinancialDisclosureStatementTemplateItemType GetTypeEnum()
            => (FinancialDisclosureStatementTemplateItemType)Type;
    }
}
