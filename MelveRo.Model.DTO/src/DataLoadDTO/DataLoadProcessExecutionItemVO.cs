/*
 * Runtime state for one step of a data-load process: its definition, input and output tables, row
 * enumerators, an optional finalizer and the errors it collected. Post-processing state is kept in
 * the shared property bag, and only when the item definition enables post-processing. Errors are
 * created lazily, and any Fatal or Error message marks the item as critically failed.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading.Tasks;

namespace MelveRo.Model.DTO.DataLoadDTO;

[DebuggerDisplay("{Name}")]
public class DataLoadProcessExecutionItemVO
{
	/// <summary>
	/// Key under which PostProcessingState is stored in _properties.
	/// </summary>
	private const string PostProcessingStateKey = "PostProcessingState";

	private DataLoadProcessItemVO _item;

	private bool _hasCriticalErrors;

	public List<DataLoadProcessExecutionErrorDTO> Errors { get; private set; }

	public DataLoadProcessExecutionItemState State { get; set; }

	/// <summary>
	/// Yields null whenever there is no item or post-processing is off; in that case the setter
	/// does nothing.
	/// </summary>
	public DataLoadProcessExecutionItemState? PostProcessingState
	{
		get
		{
			if (Item == null || !Item.UsePostProcessing)
			{
				return null;
			}
			return _properties.Get<DataLoadProcessExecutionItemState>(PostProcessingStateKey);
		}
		set
		{
			if (Item != null && Item.UsePostProcessing)
			{
				_properties.Add(PostProcessingStateKey, value);
			}
		}
	}

	private readonly DataLoadProcessExecutionItemPropertyCollectionVO _properties = new DataLoadProcessExecutionItemPropertyCollectionVO();

	public DataLoadProcessItemVO? Item
	{
		get
		{
			return _item;
		}
		set
		{
			// _item is assigned before PostProcessingState because that property's getter and
			// setter both read Item; value must be non-null since UsePostProcessing is read from
			// it.
			_item = value;
			if (_item.UsePostProcessing)
			{
				PostProcessingState = DataLoadProcessExecutionItemState.Created;
			}
			else
			{
				PostProcessingState = null;
			}
		}
	}

	public List<DataLoadTableVO> Inputs { get; set; }

	/// <summary>
	/// First entry of Inputs, or null when the list is empty; Inputs must be assigned before this
	/// is read.
	/// </summary>
	public DataLoadTableVO MainInput
	{
		get
		{
			if (Inputs.Count != 0)
			{
				return Inputs[0];
			}
			return null;
		}
	}

	public DataLoadTableVO Current { get; set; }

	public List<DataLoadTableVO> Outputs { get; set; }

	/// <summary>
	/// First entry of Outputs, or null when it is empty; Outputs must be assigned first.
	/// </summary>
	public DataLoadTableVO Output
	{
		get
		{
			if (Outputs.Count != 0)
			{
				return Outputs[0];
			}
			return null;
		}
	}

	public DataLoadProcessExecutionItemPropertyCollectionVO Properties => _properties;

	public bool HasCriticalErrors
	{
		get
		{
			// Once a critical message has been seen, the result is cached and the list is not
			// scanned again.
			if (_hasCriticalErrors)
			{
				return true;
			}
			if (Errors == null)
			{
				return false;
			}
			foreach (DataLoadProcessExecutionErrorDTO item in Errors)
			{
				if (item.Message.Type == MelveRo.Infrastructure.DTO.InfrastructureDTO.MessageType.Fatal || item.Message.Type == MelveRo.Infrastructure.DTO.InfrastructureDTO.MessageType.Error)
				{
					// The assignment caches true and returns it in one step.
					return _hasCriticalErrors = true;
				}
			}
			return false;
		}
	}

	public Func<DataLoadProcessExecutionVO, DataLoadProcessExecutionItemVO, Task<MelveRo.Infrastructure.DTO.InfrastructureDTO.AnswerDTO<bool>>>? Finalizer { get; set; }

	public IAsyncEnumerable<DataLoadTableRowVO>? ProcessEnumerable { get; set; }

	public IAsyncEnumerator<DataLoadTableRowVO>? ProcessEnumerator { get; set; }

	public IAsyncEnumerator<DataLoadTableRowVO>? IteratorInput { get; set; }

	/// <summary>
	/// Shown in the debugger through DebuggerDisplay; it evaluates HasCriticalErrors, which can set
	/// the cache.
	/// </summary>
	public string Name
	{
		get
		{
			if (Item == null)
			{
				return "DataLoadProcessExecutionItemVO";
			}
			return $"Type: {Item.Type.ToString()} - SubType: {Item.SubType.ToString()} - HasCriticalErrors: {HasCriticalErrors}";
		}
	}

	public void AddCriticalError(MelveRo.Infrastructure.DTO.InfrastructureDTO.MessageDTO message)
	{
		// Any type other than Fatal or Error is raised to Error, so HasCriticalErrors always
		// counts the message.
		if (!new MelveRo.Infrastructure.DTO.InfrastructureDTO.MessageType[2]
		{
			MelveRo.Infrastructure.DTO.InfrastructureDTO.MessageType.Fatal,
			MelveRo.Infrastructure.DTO.InfrastructureDTO.MessageType.Error
		}.Contains(message.Type))
		{
			message.Type = MelveRo.Infrastructure.DTO.InfrastructureDTO.MessageType.Error;
		}
		AddError(message, null);
	}

	public void AddError(string text, DataLoadTableRowVO row)
	{
		// Text-only errors are stored as warnings, which do not make HasCriticalErrors true.
		MelveRo.Infrastructure.DTO.InfrastructureDTO.MessageDTO message = new MelveRo.Infrastructure.DTO.InfrastructureDTO.MessageDTO
		{
			Type = MelveRo.Infrastructure.DTO.InfrastructureDTO.MessageType.Warning,
			Text = text
		};
		AddError(message, row);
	}

	private void AddError(MelveRo.Infrastructure.DTO.InfrastructureDTO.MessageDTO message, DataLoadTableRowVO row)
	{
		DataLoadProcessExecutionErrorDTO item = new DataLoadProcessExecutionErrorDTO
		{
			Row = row,
			Message = message
		};
		// Errors stays null until the first message arrives; readers check for null.
		if (Errors == null)
		{
			Errors = new List<DataLoadProcessExecutionErrorDTO>();
		}
		Errors.Add(item);
	}
}
