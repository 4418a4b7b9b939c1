/*
 * Query object built on QueryDTO that gathers what a page request needs. It carries the form, the
 * data table, the page table, the created page filters, and page values kept as two string maps,
 * one editable and one read-only. It also carries the current page filter and link.
 * FilterColumnLink starts as true and IsPage as false.
 */
using System.Collections.Generic;
using MelveRo.Infrastructure.DTO.InfrastructureDTO;
using Torvadex.Torvadex.VO.Forms;

namespace MelveRo.Model.DTO.DataFormDTO
{
    public class DataTablePageDataDTQ : QueryDTO
    {
        public DataFormDTO DataForm
        {
            get; set;
        }
        public DataTableVO DataTable
        {
            get; set;
        }
        public List<FormFilterVO> PagesCreated
        {
            get; set;
        }
        public Dictionary<string, string> PagesValues
        {
            get; set;
        }
        public Dictionary<string, string> PagesValuesReadOnly
        {
            get; set;
        }

        public DataTableVO DataTablePage
        {
            get; set;
        }
        public DataFormFilterDTO Page
        {
            get; set;
        }
        public bool FilterColumnLink { get; set; } = true;
        public DataTableLinkVO LinkPage
        {
            get; set;
        }
        public bool IsPage
        {
            get; set;
        }
    }
}
