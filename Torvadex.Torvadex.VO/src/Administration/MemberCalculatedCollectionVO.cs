using System;
using System.Collections.Generic;
using Torvadex.Torvadex.VO.Forms;
using System.Runtime.Serialization;

namespace Torvadex.Torvadex.VO.Administration
{
	/// <summary>
	/// Coleção de membros calculados.
	/// </summary>
	[Serializable]
	[DataContract]
	public class MemberCalculatedCollectionVO : IEnumerable<MemberCalculatedVO>
	{
		/// <summary>
		/// Formulário associado a este membro.
		/// </summary>
		[DataMember]
		private FormVO _form;

		/// <summary>
		/// Gets the associated form.
		/// Is is a read-only property
		/// </summary>
		public FormVO Form
		{
			get { return _form; }
		}

        /// <summary>
        /// Coleção interna.
        /// </summary>
        [DataMember]
        private List<MemberCalculatedVO> _innerList = new List<MemberCalculatedVO>();

        /// <summary>
        /// Gets the number of elements contained in the System.Collections.Generic.List`1.
        /// </summary>
        /// <returns>
        /// The number of elements contained in the System.Collections.Generic.List`1.
        /// </returns>
        public Int32 Count
        {
            get
            {
                // Guards against a null list after deserialization, which does not run field
                // initializers.
                if (this._innerList == null)
                    this._innerList = new List<MemberCalculatedVO>();

                return this._innerList.Count;
            }
        }

        public MemberCalculatedVO this[int index]
        {
            get
            {
                // Out-of-range reads return null and out-of-range writes are silently ignored,
                // rather than throwing.
                if (index < 0 || index >= this.Count)
                    return null;

                return this._innerList[index];
            }

            set
            {
                if (index >= 0 && index < this.Count)
                    this._innerList[index] = value;
            }
        }
		/// <summary>
		/// Default construtor.
		/// </summary>
		public MemberCalculatedCollectionVO()
		{
		}

		/// <summary>
		/// Initializes a new instance of the
		/// <see cref="MemberCalculatedCollectionVO"/> class.
		/// </summary>
		/// <param name="form">Formulário.</param>
		public MemberCalculatedCollectionVO(FormVO form)
		{
			this._form = form;
		}

		/// <summary>
		/// Clona a coleção de membros calculados.
		/// </summary>
		public MemberCalculatedCollectionVO Clone()
		{
			// The clone is not attached to the form, so removing from it never adjusts form
			// filters.
			MemberCalculatedCollectionVO clone = new MemberCalculatedCollectionVO();
			foreach (MemberCalculatedVO memberCalculated in this)
			{
				clone.Add(memberCalculated.Clone());
			}

			return clone;
		}

		/// <summary>
		/// Retorna o enumerador da coleção.
		/// </summary>
		/// <returns>Enumerador.</returns>
		#region Explícita!
		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
		{
			return this.GetEnumerator();
		}
		#endregion

		/// <summary>
		/// Retorna o enumerador da coleção.
		/// </summary>
		/// <returns>Enumerador.</returns>
		public IEnumerator<MemberCalculatedVO> GetEnumerator()
		{
			for (int i = 0; i < this.Count; ++i)
			{
				yield return this._innerList[i];
			}
		}

		/// <summary>
		/// Retorna o membro calculado dado o código.
		/// </summary>
		/// <param name="code">Código do membro.</param>
		/// <returns>Membro calculado.</returns>
		public MemberCalculatedVO GetMemberCalculated(int code)
		{
			return _innerList.Find(mc => mc.Code == code);
		}

		/// <summary>
		/// Retorna o índice do membro calculado dado o código.
		/// </summary>
		/// <param name="code">Código.</param>
		/// <returns>Índice.</returns>
		public Int32? GetMemberCalculatedIndex(int code)
		{
			for (Int32 i = 0; i < this._innerList.Count; i++)
			{
				if (this._innerList[i].Code == code)
					return i;
			}
			return null;
		}

		/// <summary>
		/// Faz a indexação no membro calculado dado.
		/// </summary>
		/// <param name="memberCalculated">Membro calculado.</param>
		/// <returns>Se conseguiu fazer ou não.</returns>
		public Boolean SetMemberCalculated(MemberCalculatedVO memberCalculated)
		{
			MemberCalculatedVO mbr = _innerList.Find(mc => mc.Code == memberCalculated.Code);
			if (mbr == null)
			{
				return false;
			}

			this._innerList[this._innerList.IndexOf(mbr)] = memberCalculated;
			return true;
		}

		/// <summary>
		/// Verifica se contém o membro calculado passado.
		/// </summary>
		/// <param name="memberCalculated">Membro calculado.</param>
		/// <returns>Se contém.</returns>
		public bool Contains(MemberCalculatedVO memberCalculated)
		{
			return this._innerList.Contains(memberCalculated);
		}

        public Boolean ExistsMemberCalculatedWithName(String name)
        {
            foreach (MemberCalculatedVO member in this._innerList)
            {
                if (member.Name == name)
                    return true;
            }
            return false;
        }

		/// <summary>
		/// Adiciona um membro calculado.
		/// </summary>
		/// <param name="memberCalculated">Membro calculado.</param>
		public void Add(MemberCalculatedVO memberCalculated)
		{
			if (memberCalculated.Code == 0)
			{
				// Unsaved members get unique negative codes starting at -2 and going downward,
				// skipping codes already used; for example, with -2 and -3 taken, the new member
				// gets -4.
				Int32 lastCode = -2;
				while (this._innerList.Find(mc => mc.Code == lastCode) != null)
				{
					lastCode--;
				}

				memberCalculated.Code = lastCode;
			}
			this._innerList.Add(memberCalculated);
		}

		/// <summary>
		/// Remove um membro calculado.
		/// </summary>
		/// <param name="memberCalculated">Membro calculado.</param>
		public Boolean Remove(MemberCalculatedVO memberCalculated)
		{
			Int32 index = this._innerList.IndexOf(memberCalculated);
			if (index < 0)
			{
				// Foi removido por coleção.
				return false;
			}

			// Filters refer to calculated members by their position, so they are updated before
			// the removal while index still points at the removed member.
			if (this.Form != null)
			{
				foreach (Forms.FormFilterVO filter in this.Form.Rows)
				{
					this.RemoveCalculatedMemberFromFormFilter(filter, index);
				}
				foreach (Forms.FormFilterVO filter in this.Form.Columns)
				{
					this.RemoveCalculatedMemberFromFormFilter(filter, index);
				}
				foreach (Forms.FormFilterVO filter in this.Form.Pages)
				{
					this.RemoveCalculatedMemberFromFormFilter(filter, index);
				}
				foreach (Forms.FormFilterVO filter in this.Form.Restrictions)
				{
					this.RemoveCalculatedMemberFromFormFilter(filter, index);
				}
			}
			this._innerList.RemoveAt(index);

			return true;
		}

		/// <summary>
		/// Remove o membro calculado de uma coleção.
		/// </summary>
		/// <param name="filter">Coleção.</param>
		/// <param name="index">Índice do membro a ser retirado.</param>
		private void RemoveCalculatedMemberFromFormFilter(Forms.FormFilterVO filter, Int32 index)
		{
			// Iterates backward so that RemoveAt does not skip the next member.
			for (Int32 i = filter.Members.Count - 1; i >= 0; i--)
			{
				Forms.FormFilterMemberVO member = filter.Members[i];
				Nullable<Int32> formFilterMemberIndex = member.MemberCalculatedIndex;
				if (formFilterMemberIndex != null)
				{
					if (member.MemberCalculatedIndex == index)
					{
						filter.Members.RemoveAt(i);
					}
					else if (member.MemberCalculatedIndex > index)
					{
						// Entries after the removed one shift down by one to follow the list
						// compaction; for example, index 5 becomes 4 after removing index 2.
						member.MemberCalculatedIndex = member.MemberCalculatedIndex - 1;
					}
				}
			}
		}

		/// <summary>
		/// Limpa a coleção.
		/// </summary>
		public void Clear()
		{
			// Unlike Remove, this does not update form filter indices.
			this._innerList.Clear();
		}

		/// <summary>
		/// Busca entre os membros calculados na mesma dimensão (para a opção de Copy).
		/// </summary>
		/// <param name="dimensionId">Código da dimensão procurada</param>
		/// <returns>Todos os membros calculados na dimensão.</returns>
		public List<MemberCalculatedVO> FindAll(String dimensionId)
		{
			return this._innerList.FindAll(m => m.DimensionID == dimensionId);
		}

		/// <summary>
		/// Busca o membro através do seu código.
		/// </summary>
		/// <param name="code">Código do membro.</param>
		/// <returns>Membro procurado</returns>
		public MemberCalculatedVO Find(int code)
		{
			return this._innerList.Find(m => m.Code == code);
		}
	}
}
