/*
 * Execution context for one data-load run: the query it serves, the execution items, a
 * process-wide property cache and progress counters. Helpers select items by definition reference
 * or type, report whether any item has errors, and gather missing-mapping reports from failed join
 * items.
 */
using System;
using System.Collections.Generic;
using MelveRo.Infrastructure.DTO.InfrastructureDTO;

namespace MelveRo.Model.DTO.DataLoadDTO;

public class DataLoadProcessExecutionVO
{
	private bool _hasError;

	public QueryDTO Query { get; }

	public long? Code { get; set; }

	public long NotificationCode { get; set; }

	public long TotalAmountOfDataToProcess { get; set; }

	public long TotalAmountOfDataProcessed { get; set; }

	public List<DataLoadProcessExecutionItemVO> Items { get; }

	public DataLoadProcessExecutionItemPropertyCollectionVO ProcessCache { get; }

	/// <summary>
	/// Percentage of processed data, for example 250 of 1000 gives 25; zero or negative counters
	/// give 0, and Convert.ToInt32 rounds 12.5 to 12.
	/// </summary>
	public int ProcessProgress
	{
		get
		{
			if (TotalAmountOfDataToProcess <= 0 || TotalAmountOfDataProcessed <= 0)
			{
				return 0;
			}
			return Convert.ToInt32((double)TotalAmountOfDataProcessed / (double)TotalAmountOfDataToProcess * 100d);
		}
	}

	public bool IsCanceled()
	{
		// Cancellation is delegated entirely to the query.
		return Query.IsCanceled();
	}

	public DataLoadProcessExecutionVO(QueryDTO query)
	{
		Query = query;
		Items = new List<DataLoadProcessExecutionItemVO>();
		ProcessCache = new DataLoadProcessExecutionItemPropertyCollectionVO();
	}

	public DataLoadProcessExecutionItemVO GetItem(DataLoadProcessItemVO item)
	{
		foreach (DataLoadProcessExecutionItemVO executionItem in Items)
		{
			// Matches by reference identity with the definition object, not by value; returns null
			// if none matches.
			if (ReferenceEquals(executionItem.Item, item))
			{
				return executionItem;
			}
		}
		return null;
	}

	public List<DataLoadProcessExecutionItemVO> GetSourceItems()
	{
		List<DataLoadProcessExecutionItemVO> list = new List<DataLoadProcessExecutionItemVO>();
		foreach (DataLoadProcessExecutionItemVO item in Items)
		{
			// Each item must already have its Item definition set, or this throws.
			if (item.Item.Type == DataLoadProcessItemType.Source)
			{
				list.Add(item);
			}
		}
		return list;
	}

	public bool HasError()
	{
		// Caches true once found; any error counts, including warnings.
		if (!_hasError)
		{
			foreach (DataLoadProcessExecutionItemVO item in Items)
			{
				if (item.Errors != null && item.Errors.Count > 0)
				{
					_hasError = true;
				}
			}
		}
		return _hasError;
	}

	public List<DataLoadMissingMappingDTO> GetMappingsWithErrors()
	{
		List<DataLoadMissingMappingDTO> list = new List<DataLoadMissingMappingDTO>();
		foreach (DataLoadProcessExecutionItemVO item in Items)
		{
			// Only join items that recorded errors can carry a report, which is read from their
			// "MissMappingValues" property.
			if (item.Item.Type == DataLoadProcessItemType.Join && item.Errors != null && item.Errors.Count > 0)
			{
				DataLoadMissingMappingDTO dataLoadMissingMappingDTO = item.Properties.Get<DataLoadMissingMappingDTO>("MissMappingValues");
				// Get returns null when the key is absent, so such items are skipped.
				if (dataLoadMissingMappingDTO != null)
				{
					list.Add(dataLoadMissingMappingDTO);
				}
			}
		}
		return list;
	}
}
