using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Torvadex.Torvadex.VO.Forms
{
    /// <summary>
    /// Classe que encapsula uma coleção de filtros de formulários. 
    /// Essa coleção é utilizada na DataForm para informar os fitlros utilizados
    /// em uma determinada consulta
    /// </summary>
    [Serializable , DataContract]
    public class DataFormFilterCollectionVO : IEnumerable<DataFormFilterVO>
    {
        #region  Atributos
        [DataMember]
        public List<DataFormFilterVO> DataFormFilters { get; set; }

        /// <summary>
        /// Obtem ou define um determinado DataFormFilter de acordo com o indice informado
        /// </summary>
        /// <param name="index">Valor do indice</param>
        /// <returns> DataFormFilterVO </returns>
        public DataFormFilterVO this[int index]
        {
            // An index out of range returns null instead of throwing.
            get
            {
                return (index < 0 || index >= DataFormFilters.Count) ? null : this.DataFormFilters[index];
            }
            set {
                // A set out of range is ignored, so it can never grow the list.
                if (index >= 0 && index < DataFormFilters.Count)
                {
                    this.DataFormFilters[index] = value;
                }
            }
        }

        /// <summary>
        /// Obtem um determinado DataFormFilter atraves do nome da coluna da tabela
        /// </summary>
        /// <param name="name">Nome da coluna</param>
        /// <returns> DataFormFilterVO </returns>
        public DataFormFilterVO this[string name]
        {
            get { 
                return this.DataFormFilters.Find(delegate(DataFormFilterVO dff) {
                    // Filters without a DataTableColumn are skipped. The first match wins, and
                    // null is returned when none matches.
                    return dff.DataTableColumn != null && dff.DataTableColumn.Name == name;
                });
            }
        }

        /// <summary>
        /// Obtem a quantidade de DataFormFilters presentes na coleção
        /// </summary>
        public int Count
        {
            get { return DataFormFilters.Count; }
        }
        #endregion

        #region Construtores
        public DataFormFilterCollectionVO()
        {
            // A collection starts empty rather than null; assigning null to DataFormFilters later
            // makes Count and the indexers throw.
            this.DataFormFilters = new List<DataFormFilterVO>();
        }
        #endregion

        #region Object Methods

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        public IEnumerator<DataFormFilterVO> GetEnumerator()
        {
            for (int i = 0; i < this.Count; i++)
            {
                yield return this[i];
            }
        }

        /// <summary>
        /// Acresenta um novo DataFormFilter na coleção
        /// </summary>
        /// <param name="filter"></param>
        public void Add(DataFormFilterVO filter)
        {
            // No duplicate check is made, unlike the frozen context collection.
            this.DataFormFilters.Add(filter);
        }

        /// <summary>
        /// Remove o DataFormFilter da coleção que está na posição informada pelo indice
        /// </summary>
        /// <param name="index"></param>
        public void RemoveAt(int index)
        {
            this.DataFormFilters.RemoveAt(index);
        }

        public bool Contains(DataFormFilterVO filter)
        {
            // Uses List.Contains, so this depends on how DataFormFilterVO defines equality.
            return this.DataFormFilters.Contains(filter);
        }

        public bool Contains(String code)
        {
            // Matches on Code with ordinal string equality; the first match is enough.
            return this.DataFormFilters.Find(delegate (DataFormFilterVO df) {
                return df.Code == code;
            }) != null;
        }
        #endregion
    }
}
