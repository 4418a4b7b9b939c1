using System;
using System.Collections.Generic;
using Torvadex.Torvadex.VO.Administration;

namespace Torvadex.Torvadex.VO.Analysis
{
	/// <summary>
	/// Batch of cube changes: Changes maps a member key to its value keys, Context maps a key to
	/// distinct member values.
	/// </summary>
	[Serializable()]
	public class CubeUpdateVO
	{
		private Dictionary<string, Dictionary<string, CubeUpdateValueVO>> _changes = new Dictionary<string, Dictionary<string, CubeUpdateValueVO>>();
		private Dictionary<string, List<string>> _context = new Dictionary<string, List<string>>();

		#region Atributes

		private Dictionary<string, Dictionary<string, CubeUpdateValueVO>> Changes
		{
			get { return this._changes; }
			set { this._changes = value; }
		}

		private Dictionary<string, List<string>> Context
		{
			get { return this._context; }
			set { this._context = value; }
		}

		#endregion

		#region Properties

		/// <summary>
		/// Conta o contexto da atualizao cubo
		/// </summary>
		public int CountContext
		{
			get { return this.Context.Count; }
		}

		/// <summary>
		/// Conta o contexto da alterao da atualizao cubo
		/// </summary>
		public int CountChanges
		{
			get { return this.Changes.Count; }
		}
		#endregion

		#region Constructor
		public CubeUpdateVO()
		{
		}
		#endregion

		#region Methods

		/// <summary>
		/// Adiciona um contexto da atualizao do cubo
		/// </summary>
		/// <param name="key">Chave do membro</param>
		/// <param name="value">Valor do membro</param>
		public void AddContext(string key, string value)
		{
			// Creates the key's list on first use, and then adds a value only once.
			if (!this.Context.ContainsKey(key))
				this.Context.Add(key, new List<string>());

			List<string> values = this.Context[key];

			if (!values.Contains(value))
				values.Add(value);
		}

		/// <summary>
		/// Remove um contexto
		/// </summary>
		/// <param name="key">Chave do membro</param>
		public void RemoveContext(string key)
		{
			if (this.Context.ContainsKey(key))
				this.Context.Remove(key);
		}

		/// <summary>
		/// Obtm a chave do contexto na posio informada
		/// </summary>
		/// <param name="index">Posio</param>
		/// <returns>chave do contexto</returns>
		public string GetContextKey(int index)
		{
			int count = 0;
			foreach (KeyValuePair<string, List<string>> context in this.Context)
			{
				if (count == index)
					return context.Key;
				count++;
			}

			return string.Empty;
		}

		/// <summary>
		/// Retorna o ndice da chave do contexto informada
		/// </summary>
		/// <param name="key">Chave</param>
		/// <returns>ndice do contexto</returns>
		public int? GetContextKeyIndex(string key)
		{
			int count = 0;
			foreach (KeyValuePair<string, List<string>> context in this.Context)
			{
				if (context.Key == key)
					return (count);
				count++;
			}

			return (null);
		}

		/// <summary>
		/// Obtm os valores do contexto para a chave informada
		/// </summary>
		/// <param name="key">Chave</param>
		/// <returns>Valor do contexto</returns>
		public List<string> GetContextValues(string key)
		{
			if (this.Context.ContainsKey(key))
				return this.Context[key];

			// A missing key gives a new empty list; adding to it does not change this context.
			return new List<string>();
		}

		/// <summary>
		/// Cria um novo contexto do cubo
		/// </summary>
		/// <returns>Contexto</returns>
		public Dictionary<string, List<string>> CreateContext()
		{
			Dictionary<string, List<string>> context = new Dictionary<string, List<string>>();

			foreach (KeyValuePair<string, Dictionary<string, CubeUpdateValueVO>> change in this._changes)
			{
				List<string> valuesKey = new List<string>();
				foreach (KeyValuePair<string, CubeUpdateValueVO> value in change.Value)
					valuesKey.Add(value.Key);

				context.Add(change.Key, valuesKey);
			}

			foreach (KeyValuePair<string, List<string>> contextInner in this._context)
			{
				if (!context.ContainsKey(contextInner.Key))
					context.Add(contextInner.Key, contextInner.Value);
				else
					foreach (string item in contextInner.Value)
						if (!context[contextInner.Key].Contains(item))
							context[contextInner.Key].Add(item);
			}

			return context;
		}

		#region Property

		/// <summary>
		/// Adiciona uma valor de atualizao de cubo
		/// </summary>
		/// <param name="key">Chave do membro</param>
		/// <param name="valueKey">Chave do valor alterado</param>
		/// <param name="valueValue">Valor de alterao</param>
		/// <param name="valueOperator">Operador de alterao</param>
		public void AddChange(string key, string valueKey, CubeUpdateValueOperatorType valueOperator, decimal valueValue)
		{
			if (!this.Changes.ContainsKey(key))
				this.Changes.Add(key, new Dictionary<string, CubeUpdateValueVO>());

			Dictionary<string, CubeUpdateValueVO> values = this.Changes[key];

			if (!values.ContainsKey(valueKey))
				values.Add(valueKey, new CubeUpdateValueVO());

			CubeUpdateValueVO value = values[valueKey];

			value.Operator = valueOperator;
			value.Value = valueValue;
		}

		/// <summary>
		/// Obtm a chave da alterao da posio informada
		/// </summary>
		/// <param name="index">Posio</param>
		/// <returns>Chave do membro</returns>
		public string GetChangeKey(int index)
		{
			int count = 0;
			foreach (KeyValuePair<string, Dictionary<string, CubeUpdateValueVO>> keyValue in this.Changes)
			{
				if (count == index)
					return keyValue.Key;
				count++;
			}

			return string.Empty;
		}

		/// <summary>
		/// Obtm a contagem de alterao dos valores para a chave pr-definida
		/// </summary>
		/// <param name="key">Chave</param>
		/// <returns>Contagem de alterao dos valores</returns>
		public int GetCountChangeValues(string key)
		{
			// These accessors index the dictionary, so a missing key throws KeyNotFoundException.
			return this.Changes[key].Count;
		}

		/// <summary>
		/// Obtm a chave do valor de alterao informada para a chave pr-definida
		/// </summary>
		/// <param name="key">Chave</param>
		/// <param name="index">Posio</param>
		/// <returns>Chave do valor alterado</returns>
		public string GetChangeValueKey(string key, int index)
		{
			int count = 0;
			foreach (KeyValuePair<string, CubeUpdateValueVO> value in this.Changes[key])
			{
				if (count == index)
					return value.Key;
				count++;
			}

			return string.Empty;
		}

		/// <summary>
		/// Obtm o valor de atualizao do cubo identificado pela chave e valor
		/// </summary>
		/// <param name="key">Chave</param>
		/// <param name="valueKey">Chava do valor</param>
		/// <returns>Valor da atualizao do cubo</returns>
		public CubeUpdateValueVO GetCubeUpdateValue(string key, string valueKey)
		{
			return this.Changes[key][valueKey];
		}

		/// <summary>
		/// Obtm valores de alterao do cubo identificado pela chave
		/// </summary>
		/// <param name="key">Chave</param>
		/// <returns>Valores de alterao do cubo</returns>
		public Dictionary<string, CubeUpdateValueVO> GetChanges(string key)
		{
			return this.Changes[key];
		}

		/// <summary>
		/// Remove a alterao do cubo identificado pela chave
		/// </summary>
		/// <param name="key">Chave</param>
		/// <param name="keyChange">Chave da alterao</param>
		public void RemoveChange(string key, string keyChange)
		{
			this.Changes[key].Remove(keyChange);
		}

		#endregion


		#endregion
	}
}
