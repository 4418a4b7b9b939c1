/*
 * Tree node for choosing a data table or a dimension for a data form. Its codes class each node as
 * a data table, a dimension, or a divisor when it is neither.
 */
using System;
using System.Collections.Generic;

namespace MelveRo.Model.DTO.DataTableDTO;

public class PossibleDataTableForDataFormDTO
{
	public string UniqueCode { get; set; }
    public string Name { get; set; }
    public int? DataTableCode { get; set; }
    public int? ApplicationCode { get; set; }
    public string DimensionCode { get; set; }

    public List<PossibleDataTableForDataFormDTO> Children { get; set; } = new();

	/// <summary>
	/// IsDataTable and IsDimension can both be true at once, and IsDivisor is then false.
	/// </summary>
	public bool IsDivisor
	{
		get => !IsDataTable && !IsDimension;
	}
	
	public bool IsDataTable
	{
		// Null and non-positive codes fail: null, 0 and -3 give false, while 7 gives true.
		get => DataTableCode is > 0;
	}
	
	public bool IsDimension
	{
		get
		{
			// IsDimension needs a positive ApplicationCode and a DimensionCode with non-space
			// text. For example, code 2 with "  " trims to empty and gives false.
			if(ApplicationCode == null)
				return false;

			if(ApplicationCode <= 0 || string.IsNullOrEmpty(DimensionCode))
				return false;

			return DimensionCode.Trim() != string.Empty;
		}
	}
}
