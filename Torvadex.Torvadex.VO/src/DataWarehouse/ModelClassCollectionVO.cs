/*
 * Holds model classes in an ordered list and finds them by position, by code, or by the code of an
 * object they contain. The indexer returns null for an out-of-range read and ignores an
 * out-of-range write instead of throwing. Enumeration goes through that same indexer. Create gives
 * each new class a negative code that no class in the list already uses.
 */
using System;
using System.Collections.Generic;

namespace Torvadex.Torvadex.VO.DataWarehouse
{
	public class ModelClassCollectionVO : IEnumerable<ModelClassVO>
	{
		#region Fields

		private List<ModelClassVO> _classes = new List<ModelClassVO>();

		#endregion

		#region Properties

		public int Count
		{
			get { return _classes.Count; }
		}

		public ModelClassVO this[int index]
		{
			get
			{
				if (index < 0 || index >= _classes.Count)
				{
					return null;
				}
				return _classes[index];
			}
			set
			{
				if (index < 0 || index >= _classes.Count)
				{
					return;
				}
				_classes[index] = value;
			}
		}

		#endregion

		#region Implementation of IEnumerable

		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}

		#endregion

		#region Implementation of IEnumerable<ModelClassVO>

		public IEnumerator<ModelClassVO> GetEnumerator()
		{
			// Count is read again on every step, so adding or removing classes during a foreach
			// changes what is yielded.
			for (int i = 0; i < Count; i += 1)
			{
				yield return this[i];
			}
		}

		#endregion

		public void Add(ModelClassVO modelContextTable)
		{
			_classes.Add(modelContextTable);
		}

		public ModelClassVO Create(string name)
		{
			ModelClassVO modelClass = new ModelClassVO();
			// Takes the highest negative code not yet in use: with -1 and -2 taken, the class gets
			// -3. Positive codes never block it.
			modelClass.Code = -1;
			while (_classes.Find(c => c.Code == modelClass.Code) != null)
			{
				modelClass.Code -= 1;
			}
			modelClass.Name = name;
			Add(modelClass);
			return modelClass;
		}

		public ModelClassVO GetModelClass(int code)
		{
			return _classes.Find(mct => mct.Code == code);
		}

		public ModelClassVO GetModelClassByObject(int modelObjectCode)
		{
			foreach (ModelClassVO modelClass in _classes)
			{
				if (modelClass.Objects.GetModelObject(modelObjectCode) != null)
				{
					return modelClass;
				}
			}
			return null;
		}
	}
}
