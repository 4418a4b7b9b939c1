using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Torvadex.Torvadex.VO.DataLoad
{
    /// <summary>
    /// Coleção <i>Value Object</i> de mapeamento de coluna para carga de dados.
    /// </summary>
    [Serializable]
    [DataContract]
    public class DataLoadFactColumnMappingCollectionVO : IEnumerable<DataLoadFactColumnMappingVO>
    {
        [DataMember]
        private List<DataLoadFactColumnMappingVO> _mappingColumns;

        #region Properties
        /// <summary>
        /// Quantidade de itens na coleção.
        /// </summary>
        public int Count
        {
            get
            {
                return _mappingColumns.Count;
            }
        }

        /// <summary>
        /// Recupera um item da coleção.
        /// </summary>
        /// <param name="index">Índice de iteração da coleção.</param>
        public DataLoadFactColumnMappingVO this[int index]
        {
            get
            {
                // An out-of-range index returns null instead of throwing.
                if (index < 0 || index >= Count)
                {
                    return null;
                }

                return _mappingColumns[index];
            }
        }

        /// <summary>
        /// Recupera um item da coleção com o nome da coluna de destino requisitado.
        /// </summary>
        /// <param name="factColumnName">Nome do campo de destino.</param>
        public DataLoadFactColumnMappingVO this[string factColumnName]
        {
            get
            {
                for (int columnIndex = 0; columnIndex < _mappingColumns.Count; columnIndex++)
                {
                    if (_mappingColumns[columnIndex].FactColumnName == factColumnName)
                    {
                        return _mappingColumns[columnIndex];
                    }
                }
                return null;
            }
        }
        #endregion

        #region Constructor
        public DataLoadFactColumnMappingCollectionVO()
        {
            _mappingColumns = new List<DataLoadFactColumnMappingVO>();
        }
        #endregion

        #region IEnumerable members
        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
        #endregion

        #region IEnumerable<DataColumnVO> Members
        public IEnumerator<DataLoadFactColumnMappingVO> GetEnumerator()
        {
            for (int i = 0; i < Count; i++)
            {
                yield return _mappingColumns[i];
            }
        }
        #endregion

        #region Public methods
        /// <summary>
        /// Adiciona um item a coleção.
        /// </summary>
        /// <param name="dataColumn">Item a ser adicionado.</param>
        public void Add(DataLoadFactColumnMappingVO dataColumn)
        {
            _mappingColumns.Add(dataColumn);
        }

        /// <summary>
        /// Remove um item da coleção de acordo com o índice de iteração.
        /// </summary>
        /// <param name="index">Índice de iteração da coleção.</param>
        /// <returns>Valor lógico sinalizando a remoção do item.</returns>
        public bool Remove(int index)
        {
            if (index < 0 || index >= _mappingColumns.Count)
            {
                return false;
            }

            _mappingColumns.RemoveAt(index);
            return true;
        }

        /// <summary>
        /// Limpa todos os itens da coleção.
        /// </summary>
        public void Clear()
        {
            _mappingColumns.Clear();
        }

        /// <summary>
        /// Localiza um campo da coleção de acordo com o código informado.
        /// </summary>
        /// <param name="code">Código da coluna.</param>
        /// <returns>Coluna ou valor nulo.</returns>
        public DataLoadFactColumnMappingVO Find(int code)
        {
            for (int columnIndex = 0; columnIndex < _mappingColumns.Count; columnIndex++)
            {
                if (_mappingColumns[columnIndex].DataLoadFactColumn != null && _mappingColumns[columnIndex].DataLoadFactColumn.Code == code)
                {
                    return _mappingColumns[columnIndex];
                }
            }

            return null;
        }

        /// <summary>
        /// Localiza um campo da coleção de acordo com o código informado.
        /// </summary>
        /// <param name="name">Nome da coluna.</param>
        /// <returns>Coluna ou valor nulo.</returns>
        public DataLoadFactColumnVO Find(string name)
        {
            for (int columnIndex = 0; columnIndex < _mappingColumns.Count; columnIndex++)
            {
                if (_mappingColumns[columnIndex].FactColumnName == name)
                {
                    return _mappingColumns[columnIndex].DataLoadFactColumn;
                }
            }

            return null;
        }

        /// <summary>
        /// Localiza um campo da coleção de acordo com o código informado.
        /// </summary>
        /// <param name="parameterCode">Código do parâmetro.</param>
        /// <returns>Coluna ou valor nulo.</returns>
        public DataLoadFactColumnVO FindByParameterCode(int parameterCode)
        {
            for (int columnIndex = 0; columnIndex < _mappingColumns.Count; columnIndex++)
            {
                if (_mappingColumns[columnIndex].Parameter != null && _mappingColumns[columnIndex].Parameter.ParameterCode == parameterCode)
                {
                    return _mappingColumns[columnIndex].DataLoadFactColumn;
                }
            }

            return null;
        }

        /// <summary>
        /// Verifica se possui algum parâmetro contido na lista.
        /// </summary>
        /// <param name="parameters">Lista de parâmetros a ser checada.</param>
        /// <returns>Valor booleano.</returns>
        public bool ContainsLoadParameter(List<DataLoadParameterVO> parameters)
        {
            foreach (DataLoadParameterVO parameterVO in parameters)
            {
                if (ContainsLoadParameter(parameterVO.Code))
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Verifica se possui algum parâmetro contido na lista.
        /// </summary>
        /// <param name="parameterCode">Parâmetro a ser checado.</param>
        /// <returns>Valor booleano.</returns>
        public bool ContainsLoadParameter(int parameterCode)
        {
            for (int mappingColumnIndex = 0; mappingColumnIndex < _mappingColumns.Count; mappingColumnIndex++)
            {
                if (_mappingColumns[mappingColumnIndex].LoadParameterCode.HasValue && _mappingColumns[mappingColumnIndex].LoadParameterCode.Value == parameterCode)
                {
                    return true;
                }
            }

            return false;
        }
        #endregion
    }
}
