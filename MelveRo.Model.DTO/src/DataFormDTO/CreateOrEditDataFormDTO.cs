/*
 * Extends a data form with an optional explorer view type and a unique data table code that is
 * computed once, at copy time. From builds the instance by copying each listed property of a
 * DataFormDTO. Lists such as Columns, Pages and Rules are assigned, not cloned, so the result
 * shares those lists with its source.
 */
using MelveRo.Model.DTO.ExplorerDTO;

namespace MelveRo.Model.DTO.DataFormDTO
{
    public class CreateOrEditDataFormDTO : DataFormDTO
    {
        public ObjectExplorerViewType? ExplorerViewType { get; set; }

        /// <summary>
        /// The private setter means only From fills this. Changing DimensionID or DataTableCode
        /// afterwards does not recompute it.
        /// </summary>
        public string UniqueDataTableCode { get; private set; }

        /// <summary>
        /// Unlike DataFormDTO.Clone, this is a shallow copy: adding to Columns on the result also
        /// changes the source's list. A null data throws NullReferenceException on the first
        /// property read.
        /// </summary>
        public static CreateOrEditDataFormDTO From(DataFormDTO data)
        {
            return new CreateOrEditDataFormDTO
            {
                ApplicationCode = data.ApplicationCode,
                CanInsertRows = data.CanInsertRows,
                CanRemoveRows = data.CanRemoveRows,
                CanUpdateRows = data.CanUpdateRows,
                Code = data.Code,
                Columns = data.Columns,
                DataTableCode = data.DataTableCode,
                DimensionID = data.DimensionID,
                DisableColumnLinkedList = data.DisableColumnLinkedList,
                EnableOData = data.EnableOData,
                FormatGroups = data.FormatGroups,
                HasAudit = data.HasAudit,
                Name = data.Name,
                Orders = data.Orders,
                Pages = data.Pages,
                Pagination = data.Pagination,
                RowContentCode = data.RowContentCode,
                RowsPerPage = data.RowsPerPage,
                Rules = data.Rules,
                TotalPages = data.TotalPages,
                UseDistinct = data.UseDistinct,
                UniqueDataTableCode = data.GetUniqueDataTableCode()
            };
        }
    }
}
