/*
 * Query object extending QueryDTO that carries a dimension identifier and an optional, nullable
 * application code.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;
using System;

namespace MelveRo.Model.DTO.DataTableDTO
{
	public class DataTableFromDimensionDTQ : QueryDTO
	{ 
		public String DimensionId { get; set; }

        public long? ApplicationCode { get; set; }
    }
}
