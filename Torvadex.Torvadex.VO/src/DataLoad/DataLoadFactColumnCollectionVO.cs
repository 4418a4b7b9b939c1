using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Torvadex.Torvadex.VO.DataLoad
{
    /// <summary>
    /// Coleção <i>Value Object</i> de coluna para carga de dados.
    /// </summary>
    [Serializable]
    [DataContract]
    public class DataLoadFactColumnCollectionVO : IEnumerable<DataLoadFactColumnVO>
    {
        [DataMember]
        private List<DataLoadFactColumnVO> _dataColumns;

        #region Properties
        /// <summary>
        /// Quantidade de itens na coleção.
        /// </summary>
        public int Count
        {
            get
            {
                return _dataColumns.Count;
            }
        }

        /// <summary>
        /// Recupera um item da coleção.
        /// </summary>
        /// <param name="index">Índice de iteração da coleção.</param>
        public DataLoadFactColumnVO this[int index]
        {
            get
            {
                // An out-of-range index returns null instead of throwing.
                if (index < 0 || index >= Count)
                {
                    return null;
                }

                return _dataColumns[index];
            }
        }

        /// <summary>
        /// Recupera um item da coleção com o nome requisitado.
        /// </summary>
        /// <param name="name">Nome do campo.</param>
        public DataLoadFactColumnVO this[string name]
        {
            get
            {
                for (int columnIndex = 0; columnIndex < _dataColumns.Count; columnIndex++)
                {
                    if (_dataColumns[columnIndex].ColumnName == name)
                    {
                        return _dataColumns[columnIndex];
                    }
                }
                return null;
            }
        }
        #endregion

        #region Constructor
        public DataLoadFactColumnCollectionVO()
        {
            _dataColumns = new List<DataLoadFactColumnVO>();
        }
        #endregion

        #region IEnumerable members
        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
        #endregion

        #region IEnumerable<DataColumnVO> Members
        public IEnumerator<DataLoadFactColumnVO> GetEnumerator()
        {
            for (int i = 0; i < Count; i++)
            {
                yield return _dataColumns[i];
            }
        }
        #endregion

        #region Public methods
        /// <summary>
        /// Adiciona um item a coleção.
        /// </summary>
        /// <param name="dataColumn">Item a ser adicionado.</param>
        public void Add(DataLoadFactColumnVO dataColumn)
        {
            _dataColumns.Add(dataColumn);
        }

        /// <summary>
        /// Cria um novo item de coluna a partir do código e nome.         
        /// </summary>
        /// <param name="code">Código da coluna.</param>
        /// <param name="columnName">Nome da coluna.</param>        
        public DataLoadFactColumnVO Add(int code, string columnName)
        {
            DataLoadFactColumnVO column = this[columnName];
            if (column != null)
            {
                return column;
            }

            column = new DataLoadFactColumnVO(code, columnName);
            _dataColumns.Add(column);
            return column;
        }

        /// <summary>
        /// Cria um novo item de coluna a partir do nome e tipo de coluna.        
        /// </summary>
        /// <param name="code">Código da coluna.</param>
        /// <param name="columnName">Nome da coluna.</param>
        /// <param name="dbType">Tipo da coluna.</param>
        public DataLoadFactColumnVO Add(int code, string columnName, string dbType)
        {
            DataLoadFactColumnVO column = this[columnName];
            if (column != null)
            {
                return column;
            }

            column = new DataLoadFactColumnVO(code, columnName);
            // The database type name is mapped leniently, and unknown names become Text. A null
            // dbType throws.
            column.SourceColumnType = DataLoadColumnVO.DataLoadColumnTypeFromString(dbType);
            _dataColumns.Add(column);

            return column;
        }

        /// <summary>
        /// Remove um item da coleção de acordo com o índice de iteração.
        /// </summary>
        /// <param name="index">Índice de iteração da coleção.</param>
        /// <returns>Valor lógico sinalizando a remoção do item.</returns>
        public bool Remove(int index)
        {
            if (index < 0 || index >= _dataColumns.Count)
            {
                return false;
            }

            _dataColumns.RemoveAt(index);
            return true;
        }

        /// <summary>
        /// Limpa todos os itens da coleção.
        /// </summary>
        public void Clear()
        {
            _dataColumns.Clear();
        }

        /// <summary>
        /// Localiza um campo da coleção de acordo com o código informado.
        /// </summary>
        /// <param name="code">Código da coluna.</param>
        /// <returns>Coluna ou valor nulo.</returns>
        public DataLoadFactColumnVO Find(int code)
        {
            for (int columnIndex = 0; columnIndex < _dataColumns.Count; columnIndex++)
            {
                if (_dataColumns[columnIndex].Code == code)
                {
                    return _dataColumns[columnIndex];
                }
            }
            return null;
        }

        /// <summary>
        /// Localiza um campo da coleção de acordo com o código informado.
        /// </summary>
        /// <param name="etlColumnCode">Código do ETL.</param>
        /// <returns>Coluna ou valor nulo.</returns>
        public DataLoadFactColumnVO FindByETLColumnCode(int etlColumnCode)
        {
            for (int columnIndex = 0; columnIndex < _dataColumns.Count; columnIndex++)
            {
                if (_dataColumns[columnIndex].ETLColumnCode.HasValue)
                {
                    if (_dataColumns[columnIndex].ETLColumnCode.Value == etlColumnCode)
                    {
                        return _dataColumns[columnIndex];
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Localiza um campo da coleção de acordo com o nome informado.
        /// </summary>
        /// <param name="name">Nome do campo.</param>
        public DataLoadFactColumnVO Find(string name)
        {
            for (int columnIndex = 0; columnIndex < _dataColumns.Count; columnIndex++)
            {
                if (_dataColumns[columnIndex].ColumnName == name)
                {
                    return _dataColumns[columnIndex];
                }
            }
            return null;
        }

        /// <summary>
        /// Localiza um campo da coleção de acordo com o código do parâmetro informado.
        /// </summary>
        /// <param name="parameterCode">Código do parâmetro.</param>
        public DataLoadFactColumnVO FindByParameterCode(int parameterCode)
        {
            for (int columnIndex = 0; columnIndex < _dataColumns.Count; columnIndex++)
            {
                if (_dataColumns[columnIndex].HasParameter)
                {
                    if (_dataColumns[columnIndex].Parameters.Find(p => p.ParameterCode == parameterCode) != null)
                    {
                        return _dataColumns[columnIndex];
                    }
                }
            }
            return null;
        }
        #endregion
    }
}
