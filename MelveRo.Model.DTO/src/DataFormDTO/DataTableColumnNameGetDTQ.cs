/*
 * Query holding only a column code, an Int32 that defaults to zero.
 */
using System;

using MelveRo.Infrastructure.DTO.InfrastructureDTO;

namespace MelveRo.Model.DTO.DataFormDTO
{
    public class DataTableColumnNameGetDTQ : QueryDTO
    {
        public Int32 ColumnCode { get; set; }
    }
}
