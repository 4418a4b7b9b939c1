/*
 * Query object that bundles the form, the data table, the page and sort values, an optional row
 * range and row identity, linked lists, a workflow instance, per-column filter values and a sort
 * column. Every property has a public setter, and the static Create fills most of them in one
 * call.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;
using Torvadex.Torvadex.VO.Administration;
using Torvadex.Torvadex.VO.BPM;
using Torvadex.Torvadex.VO.Forms;
using System.Collections.Generic;

namespace MelveRo.Model.DTO.DataFormDTO
{
    public class DataFormTableGetDTQ : QueryDTO
    {
        public DataFormDTO DataForm { get; set; }

        public DataTableVO DataTable { get; set; }

        public Dictionary<string, string> PagesValues { get; set; }

        public Dictionary<int, string> SortValues { get; set; }

        public int? RowStart { get; set; }

        public int? RowEnd { get; set; }

        public Dictionary<int, LinkedListVO> LinkedLists { get; set; }

        public WorkflowInstanceVO Instance { get; set; }

        public int? RowIdentity { get; set; }

        public string IdentityAuditValue { get; set; }

        public Dictionary<DataTableColumnVO, List<string>> ColumnFilters { get; set; }

        public DataTableColumnVO ColumnSort { get; set; }

        /// <summary>
        /// Starts from query.To&lt;DataFormTableGetDTQ&gt;() and then sets each argument on the
        /// property of the same meaning; identity goes to RowIdentity. identityAuditValue defaults
        /// to null when omitted. Create does not assign ColumnFilters or ColumnSort.
        /// </summary>
        public static DataFormTableGetDTQ Create(QueryDTO query, DataFormDTO dataForm, DataTableVO dataTable, Dictionary<string, string> pagesValues, Dictionary<int, string> sortValues, int? rowStart, int? rowEnd, Dictionary<int, LinkedListVO> linkedLists, WorkflowInstanceVO instance, int? identity, string identityAuditValue = null)
        {
            var dtq = query.To<DataFormTableGetDTQ>();
            dtq.DataForm = dataForm;
            dtq.DataTable = dataTable;
            dtq.PagesValues = pagesValues;
            dtq.SortValues = sortValues;
            dtq.RowStart = rowStart;
            dtq.RowEnd = rowEnd;
            dtq.LinkedLists = linkedLists;
            dtq.Instance = instance;
            dtq.RowIdentity = identity;
            dtq.IdentityAuditValue = identityAuditValue;
            return dtq;
        }
    }
}
