/*
 * Holds the per-execution caches that workflow processing reads and fills, plus value objects for
 * images, instance histories, notes and instance parameters. Most cached areas follow one pattern:
 * check with an Is...Loaded method, fill with Add... or Load..., then read with Get.... Add
 * methods use Dictionary.Add and throw ArgumentException on a key already present, while Load
 * methods replace the stored value. Several Get methods index the dictionary directly and throw
 * KeyNotFoundException when nothing was stored, so callers check first. Instance parameters keep
 * one string per parameter code, and a multi-value parameter lives in that string joined by
 * semicolons.
 */
using System;
using System.Text;
using System.Text.RegularExpressions;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.IO;
using System.Security;
using System.Xml.Serialization;
using System.Xml.Xsl;

using Torvadex.Torvadex.VO.DataLoad;
using Torvadex.Torvadex.VO.Security;

namespace Torvadex.Torvadex.VO.BPM
{
	public class WorkflowExecutionManagerVO
	{
		/// <summary>
		/// Keyed by application code; each list is searched by parameter name in
		/// GetDataLoadParameter.
		/// </summary>
		private Dictionary<Int32, List<DataLoadParameterVO>> _dataLoadParameters = new Dictionary<Int32, List<DataLoadParameterVO>>();
		private List<WorkflowImageVO> _images;
		private List<UserVO> _users;

		/// <summary>
		/// Role code to its list of user strings; LoadRoleUsers replaces an existing entry instead
		/// of throwing.
		/// </summary>
		private Dictionary<Int32, List<String>> _roleUsers = new Dictionary<Int32, List<String>>();
		private Dictionary<Int32, List<WorkflowInstanceHistoryVO>> _instanceHistories = new Dictionary<Int32, List<WorkflowInstanceHistoryVO>>();
		/// <summary>
		/// This dictionary and _filesContentType share the same file-name keys and are only filled
		/// together by AddFile, so a name present here also has a content type.
		/// </summary>
		private Dictionary<String, Byte[]> _files = new Dictionary<String, Byte[]>();
		private Dictionary<String, String> _filesContentType = new Dictionary<String, String>();
		private Dictionary<String, DataTableVO> _dataTables = new Dictionary<String, DataTableVO>();
		/// <summary>
		/// Outer key is the table name, inner key the SQL text, so the same SQL on two tables is
		/// cached separately.
		/// </summary>
		private Dictionary<String, Dictionary<String, WorkflowProcessExpressionConstantCollectionVO>> _dataTableRowsConstants = new Dictionary<String, Dictionary<String, WorkflowProcessExpressionConstantCollectionVO>>();
		private Dictionary<String, WorkflowProcessExpressionBlockVO> _tokenizerBlocks = new Dictionary<String, WorkflowProcessExpressionBlockVO>();
		/// <summary>
		/// Outer key is the split item, inner key the instance, and the value is the list of
		/// instances stored for that pair.
		/// </summary>
		private Dictionary<WorkflowProcessItemSplitVO, Dictionary<WorkflowInstanceVO, List<WorkflowInstanceVO>>> _emulateSplitsInstances = new Dictionary<WorkflowProcessItemSplitVO, Dictionary<WorkflowInstanceVO, List<WorkflowInstanceVO>>>();
		/// <summary>
		/// Instance code to task item code to the responsible strings for that task.
		/// </summary>
		private Dictionary<Int32, Dictionary<Int32, List<String>>> _instanceTaskResponsibles = new Dictionary<Int32, Dictionary<Int32, List<String>>>();
		private Dictionary<String, String> _cookies = new Dictionary<String, String>();

		public String ErrorMessage { get; set; }
		public bool HasError
		{
			// Null and empty messages both count as no error, so setting ErrorMessage to "" clears
			// HasError.
			get { return !String.IsNullOrEmpty(this.ErrorMessage); }
		}
		public String ErrorDetails { get; set; }
		public Boolean ShowDetails { get; set; }

		public IServiceProvider ServiceProvider { get; set; }

		#region Construtores

		public WorkflowExecutionManagerVO()
		{
			this.ShowDetails = false;
		}

		#endregion
		#region Parâmetros de carga de dados

		public Boolean IsDataLoadParametersLoaded(Int32 applicationCode)
		{
			return this._dataLoadParameters.ContainsKey(applicationCode);
		}

		/// <summary>
		/// Throws ArgumentException if parameters for this application were already added; check
		/// IsDataLoadParametersLoaded first.
		/// </summary>
		public void AddDataLoadParameters(Int32 applicationCode, List<DataLoadParameterVO> parameters)
		{
			this._dataLoadParameters.Add(applicationCode, parameters);
		}

		/// <summary>
		/// Returns null both when the application has no loaded list and when no parameter matches;
		/// the name match is exact and case-sensitive.
		/// </summary>
		public DataLoadParameterVO GetDataLoadParameter(Int32 applicationCode, String name)
		{
			if (!this.IsDataLoadParametersLoaded(applicationCode)) return null;
			return this._dataLoadParameters[applicationCode].Find(dlp => dlp.Name == name);
		}

		#endregion
		#region Images

		public Boolean IsImagesLoaded()
		{
			// Loaded means the list is not null, so an empty list still counts as loaded and
			// GetImage then returns null.
			return this._images != null;
		}

		public void LoadImages(List<WorkflowImageVO> images)
		{
			this._images = images;
		}

		public WorkflowImageVO GetImage(String name)
		{
			if (!this.IsImagesLoaded()) return null;
			// Both sides are lowered, so "Logo" matches an image named "LOGO"; the first match in
			// list order wins.
			return this._images.Find(i => i.Name.ToLower() == name.ToLower());
		}

		#endregion
		#region Usuários

		public Boolean IsUsersLoaded()
		{
			return this._users != null;
		}

		public void LoadUsers(List<UserVO> users)
		{
			this._users = users;
		}

		/// <summary>
		/// Each user is tried in list order against login, then full name, then first name, all
		/// case-insensitively; the first user matching any of the three is returned. For item
		/// "ana", a user listed earlier whose first name is "Ana" is returned before a later user
		/// whose login is "ana".
		/// </summary>
		public UserVO GetUser(String item)
		{
			if (!this.IsUsersLoaded()) return null;
			foreach (UserVO user in this._users)
			{
				if (user.getLogin().ToLower() == item.ToLower())
					return user;

				if (user.getName().ToLower() == item.ToLower())
					return user;

				if (user.getFirstName().ToLower() == item.ToLower())
					return user;
			}

			return null;
		}

		public Boolean IsRoleUsersLoaded(Int32 roleCode)
		{
			return this._roleUsers.ContainsKey(roleCode);
		}

		public void LoadRoleUsers(Int32 roleCode, List<String> users)
		{
			if (this._roleUsers.ContainsKey(roleCode))
				this._roleUsers[roleCode] = users;
			else
				this._roleUsers.Add(roleCode, users);
		}

		public List<String> GetRoleUsers(Int32 roleCode)
		{
			// A role that was never loaded gives a new empty list that is not stored, so adding to
			// it caches nothing.
			if (!this.IsRoleUsersLoaded(roleCode)) return new List<string>();
			return this._roleUsers[roleCode];
		}

		#endregion
		#region Históricos de Instância

		public Boolean IsInstanceHistoriesLoaded(Int32 instanceCode)
		{
			return this._instanceHistories.ContainsKey(instanceCode);
		}

		public void LoadInstanceHistories(Int32 instanceCode, List<WorkflowInstanceHistoryVO> histories)
		{
			if (this.IsInstanceHistoriesLoaded(instanceCode))
				this._instanceHistories[instanceCode] = histories;
			else
				this._instanceHistories.Add(instanceCode, histories);
		}

		public Boolean HasInstanceHistory(Int32 instanceCode, Int32 itemCode)
		{
			if (!this.IsInstanceHistoriesLoaded(instanceCode)) return false;
			// True when any loaded history entry for the instance has this item code.
			return this._instanceHistories[instanceCode].Find(ih => ih.ItemCode == itemCode) != null;
		}

		public WorkflowInstanceHistoryVO GetInstanceHistoryLast(Int32 instanceCode, Int32 itemCode)
		{
			if (!this.IsInstanceHistoriesLoaded(instanceCode)) return null;
			// List.Find gives the first entry in the loaded list's order that has this item code,
			// or null when none does.
			return this._instanceHistories[instanceCode].Find(ih => ih.ItemCode == itemCode);
		}

		public List<WorkflowInstanceHistoryVO> GetInstanceHistories(Int32 instanceCode)
		{
			// Throws KeyNotFoundException when IsInstanceHistoriesLoaded is false for this code.
			return this._instanceHistories[instanceCode];
		}

		#endregion
		#region Files

		public void AddFile(String fileName, Byte[] data, String contentType)
		{
			// A duplicate file name throws here, before the content type is added, which keeps
			// both dictionaries holding the same keys.
			this._files.Add(fileName, data);
			this._filesContentType.Add(fileName, contentType);
		}

		public Byte[] GetFileData(String fileName, out String contentType)
		{
			// Set before the lookup so the out value is assigned on a miss; a missing file gives
			// null data and an empty content type.
			contentType = String.Empty;
			if (!this._files.ContainsKey(fileName)) return null;
			contentType = this._filesContentType[fileName];
			return this._files[fileName];
		}

		#endregion
		#region DataTables

		public Boolean IsDataTableLoaded(String name)
		{
			return this._dataTables.ContainsKey(name);
		}

		public void AddDataTable(String name, DataTableVO dataTable)
		{
			// Throws on a name already added; check IsDataTableLoaded first.
			this._dataTables.Add(name, dataTable);
		}

		public DataTableVO GetDataTable(String name)
		{
			// Throws KeyNotFoundException for a name that was not added.
			return this._dataTables[name];
		}

		#endregion
		#region DataTables.Rows Constants

		public void ClearCachedDataTableRowsConstants()
		{
			// An empty cache is left as is; otherwise a fresh dictionary drops every table and SQL
			// entry at once.
			if (this._dataTableRowsConstants.Count > 0)
				this._dataTableRowsConstants = new Dictionary<String, Dictionary<string, WorkflowProcessExpressionConstantCollectionVO>>();
		}

		public Boolean IsDataTableRowsEpressionLoaded(String name, String sql)
		{
			if (!this._dataTableRowsConstants.ContainsKey(name)) return false;
			// Both the table name and the SQL text must be present.
			return this._dataTableRowsConstants[name].ContainsKey(sql);
		}

		public void AddDataTableRowsEpression(String name, String sql, WorkflowProcessExpressionConstantCollectionVO constants)
		{
			// The inner dictionary is created on the first SQL for a table; adding the same name
			// and SQL pair twice throws at the following Add.
			if (!this._dataTableRowsConstants.ContainsKey(name))
				this._dataTableRowsConstants.Add(name, new Dictionary<string, WorkflowProcessExpressionConstantCollectionVO>());
			this._dataTableRowsConstants[name].Add(sql, constants);
		}

		public WorkflowProcessExpressionConstantCollectionVO GetDataTableRowsEpression(String name, String sql)
		{
			if (!this._dataTableRowsConstants.ContainsKey(name)) return null;

			WorkflowProcessExpressionConstantCollectionVO ret = null;
			// TryGetValue avoids an exception for an unknown SQL text and gives null instead.
			if (this._dataTableRowsConstants[name].TryGetValue(sql, out ret)) return ret;
			return null;
		}

		#endregion
		#region TokenizerBlocks

		public Boolean IsTokenBlockLoaded(String expression)
		{
			return this._tokenizerBlocks.ContainsKey(expression);
		}

		public void AddTokenBlock(String expression, WorkflowProcessExpressionBlockVO block)
		{
			// Throws on an expression already cached; check IsTokenBlockLoaded first.
			this._tokenizerBlocks.Add(expression, block);
		}

		public WorkflowProcessExpressionBlockVO GetTokenBlock(String expression)
		{
			// Throws KeyNotFoundException when the expression was not added.
			return this._tokenizerBlocks[expression];
		}

		#endregion
		#region EmulateChildInstaces

		public Boolean IsEmulateSplitsInstancesLoaded(WorkflowProcessItemSplitVO itemSplit, WorkflowInstanceVO instance)
		{
			// Both the split and the instance must have been added together through
			// AddEmulateSplitsInstancesLoaded.
			if (!this._emulateSplitsInstances.ContainsKey(itemSplit)) return false;
			return this._emulateSplitsInstances[itemSplit].ContainsKey(instance);
		}

		public void AddEmulateSplitsInstancesLoaded(WorkflowProcessItemSplitVO itemSplit, WorkflowInstanceVO instance, List<WorkflowInstanceVO> instances)
		{
			if (!this._emulateSplitsInstances.ContainsKey(itemSplit))
				this._emulateSplitsInstances.Add(itemSplit, new Dictionary<WorkflowInstanceVO, List<WorkflowInstanceVO>>());
			// A second add for the same split and instance throws ArgumentException.
			this._emulateSplitsInstances[itemSplit].Add(instance, instances);
		}

		public List<WorkflowInstanceVO> GetEmulateSplitsInstances(WorkflowProcessItemSplitVO itemSplit, WorkflowInstanceVO instance)
		{
			// Throws KeyNotFoundException if either key is missing.
			return this._emulateSplitsInstances[itemSplit][instance];
		}

		#endregion
		#region GetInstanceTaskResponsibles

		public Boolean IsInstanceTaskResponsiblesLoaded(Int32 instanceCode, Int32 itemTaskCode)
		{
			if (!this._instanceTaskResponsibles.ContainsKey(instanceCode)) return false;
			return this._instanceTaskResponsibles[instanceCode].ContainsKey(itemTaskCode);
		}

		public void LoadInstanceTaskResponsibles(Int32 instanceCode, Int32 itemTaskCode, List<String> responsibles)
		{
			// The per-instance dictionary is created on first use; a task already present is then
			// replaced rather than added twice.
			if (!this._instanceTaskResponsibles.ContainsKey(instanceCode))
				this._instanceTaskResponsibles.Add(instanceCode, new Dictionary<Int32, List<String>>());

			Dictionary<Int32, List<String>> itemTasks = this._instanceTaskResponsibles[instanceCode];
			if (itemTasks.ContainsKey(itemTaskCode))
				itemTasks[itemTaskCode] = responsibles;
			else
				itemTasks.Add(itemTaskCode, responsibles);
		}

		public List<String> GetIntanceTaskResponsibles(Int32 instanceCode, Int32 itemTaskCode)
		{
			// Throws KeyNotFoundException if the instance or the task was never loaded.
			return this._instanceTaskResponsibles[instanceCode][itemTaskCode];
		}

		#endregion
		#region Cookies

		public void LoadCookies(Dictionary<String, String> cookies)
		{
			// Cleared first so entries from an earlier load never survive; a null argument leaves
			// the cookies empty.
			this._cookies.Clear();

			if (cookies == null) return;
			// Entries are copied, so later changes to the caller's dictionary do not reach this
			// cache.
			foreach (KeyValuePair<String, String> keyValue in cookies)
				this._cookies.Add(keyValue.Key, keyValue.Value);
		}

		public Dictionary<String, String> GetCookies()
		{
			// Returns the internal dictionary itself, so changes made by the caller are seen by
			// this manager.
			return this._cookies;
		}

		#endregion
	}

	public class WorkflowImageVO
	{
		public Int32 Code { get; set; }
		public String Name { get; set; }
		public String Data { get; set; }
		public String ImageType { get; set; }

		public Boolean IsNew
		{
			// A code of 0 is taken as an image that has no stored code yet.
			get { return this.Code == 0; }
		}

		public Byte[] DataBytes { get; set; }

		public WorkflowImageVO()
		{
		}
	}

	public class WorkflowInstanceHistoryVO
	{
		public Int32 Code { get; set; }
		public Int32 PreviousCode { get; set; }
		public Int32 InstanceCode { get; set; }
		public Int32 ItemCode { get; set; }
		public DateTime StartDate { get; set; }
		public String StartUserCode { get; set; }
		public DateTime? EndDate { get; set; }
		public String EndUserCode { get; set; }
		public WorkflowActionType Action { get; set; }
		public String ActionText { get; set; }
		public WorkflowInstanceStateType? State { get; set; }

		public WorkflowInstanceHistoryVO()
		{
		}
	}

	[Serializable()]
	[DataContract()]
	public class WorkflowInstanceNoteVO
	{
		[DataMember] public Int32 Code { get; set; }
		[DataMember] public Int32? ParentCode { get; set; }
		[DataMember] public Int32 InstanceCode { get; set; }
		[DataMember] public Int32 ItemCode { get; set; }
		[DataMember] public String UserCode { get; set; }
		[DataMember] public DateTime Creation { get; set; }
		[DataMember] public String Note { get; set; }
		[DataMember] public String Document { get; set; }
		[DataMember] public String DocumentType { get; set; }
		[DataMember] public Byte[] Data { get; set; }

		public Boolean HasDocument
		{
			// Only the Document string is checked; Data may hold bytes while HasDocument is false.
			get { return this.Document != null && this.Document.Length > 0; }
		}

		public WorkflowInstanceNoteVO()
		{
		}
	}

    [Serializable()]
    [DataContract()]
    public class WorkflowInstanceParameterCollectionVO : IEnumerable<WorkflowInstanceParameterVO>
    {
		/// <summary>
		/// DataMember on the private field lets the list serialize although it is exposed only
		/// through the methods below.
		/// </summary>
		[DataMember] private List<WorkflowInstanceParameterVO> _parameters = new List<WorkflowInstanceParameterVO>();

    	#region Util
    
    	public Int32 Count
    	{
            get { return this._parameters.Count; }
    	}
    
    	public WorkflowInstanceParameterVO this[Int32 index]
    	{
    		get
    		{
    			// Out-of-range indexes give null instead of throwing.
    			if ((index < 0) || (index >= this._parameters.Count))
    				return null;
    			return this._parameters[index];
    		}
    	}
    
    	#endregion
    	#region Interface IEnumerable<WorkflowInstanceParameterVO>
    
    	System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
    	{
    		return this.GetEnumerator();
    	}
    
        public IEnumerator<WorkflowInstanceParameterVO> GetEnumerator()
    	{
    		for (Int32 i = 0; i < this.Count; ++i)
    			yield return this[i];
    	}
    
    	#endregion

		#region Métodos
    
    	/// <summary>
    	/// Create does not look for an existing code, so two parameters can share one; the
    	/// Find-based methods below then see only the first.
    	/// </summary>
    	public WorkflowInstanceParameterVO Create(Int32 parameterCode, String value)
    	{
    		WorkflowInstanceParameterVO ret = new WorkflowInstanceParameterVO();
    		ret.ParameterCode = parameterCode;
    		ret.Value = value;
			this._parameters.Add(ret);
    		return ret;
    	}
    
    	public WorkflowInstanceParameterVO GetParameter(Int32 parameterCode)
    	{
    		return this._parameters.Find(p => p.ParameterCode == parameterCode);
    	}
    
    	public String GetValue(Int32 parameterCode)
    	{
			WorkflowInstanceParameterVO parameter = this._parameters.Find(p => p.ParameterCode == parameterCode);
    		if (parameter != null)
                return parameter.Value;
    		// A missing parameter gives an empty string, the same result as a parameter whose
    		// value is empty.
    		return String.Empty;
    	}
    
    	public List<String> GetValues(Int32 parameterCode)
    	{
			WorkflowInstanceParameterVO parameter = this._parameters.Find(p => p.ParameterCode == parameterCode);
			if (parameter != null)
				return parameter.Values;
    		return new List<String>();
    	}

    	public void SetValue(Int32 parameterCode, String value)
    	{
			WorkflowInstanceParameterVO parameter = this._parameters.Find(p => p.ParameterCode == parameterCode);
			// Nothing is created when the code is missing; the call then does nothing.
			if (parameter != null)
				parameter.Value = value;
    	}

		public void SetValues(Int32 parameterCode, List<String> values)
		{
			WorkflowInstanceParameterVO parameter = this._parameters.Find(p => p.ParameterCode == parameterCode);
			if (parameter == null) return;

            parameter.Values = values;
		}
    
    	#endregion
		#region Clone

        /// <summary>
        /// Only the code and Value are copied; Values is derived from Value, so multi-value content
        /// carries over, and the new objects can be edited without touching the original.
        /// </summary>
        public WorkflowInstanceParameterCollectionVO Clone()
        {
            WorkflowInstanceParameterCollectionVO ret = new WorkflowInstanceParameterCollectionVO();
            foreach (WorkflowInstanceParameterVO wip in this)
                ret.Create(wip.ParameterCode, wip.Value);
            return ret;
        }

		#endregion
    }

	[Serializable()]
	[DataContract()]
	public class WorkflowInstanceParameterVO
	{
		public const String DELIMITER = ";";
		/// <summary>
		/// Regex pattern that matches a literal semicolon, used for splitting; DELIMITER is the
		/// plain text used for joining.
		/// </summary>
		public const String ER_DELIMITER = @"\;";
		[DataMember] public Int32 ParameterCode { get; set; }
		[DataMember] public String Value { get; set; }

		public List<String> Values
		{
			get
			{
				// Value must not be null here, since Regex.Split throws on null input. "a;;b"
				// gives ["a","","b"], and "" gives [""], so an empty list written through the
				// setter reads back as one empty string.
				String[] splitValues = Regex.Split(this.Value, WorkflowInstanceParameterVO.ER_DELIMITER);
				// A new list on every read; edits have to be written back through the setter or
				// SetValues.
				List<String> ret = new List<String>();
				foreach (String splitvalue in splitValues)
					ret.Add(splitvalue);
				return ret;
			}
			set
			{
				// The separator goes between items, empty ones too: ["a","b"] gives "a;b",
				// ["","x"] gives ";x" and an empty list gives "".
				this.Value = String.Join(WorkflowInstanceParameterVO.DELIMITER, value);
			}
		}

		#region Construtores

		public WorkflowInstanceParameterVO()
		{
		}

		#endregion
	}
}
