using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Torvadex.Torvadex.VO.DataLoad
{
    /// <summary>
    /// Coleção <i>Value Object</i> de coluna para carga de dados de uma dimensão.
    /// </summary>
    [Serializable]
    [DataContract]
    public class DataLoadDimensionColumnCollectionVO : IEnumerable<DataLoadDimensionColumnVO>
    {
        /// <summary>
        /// The list itself is the serialized member, so the indexers and the Levels property are
        /// always rebuilt from it.
        /// </summary>
        [DataMember]
        private List<DataLoadDimensionColumnVO> _columns;

        #region Properties
        /// <summary>
        /// Quantidade de itens na coleção.
        /// </summary>
        public int Count
        {
            get
            {
                return _columns.Count;
            }
        }

        /// <summary>
        /// Recupera um item da coleção.
        /// </summary>
        /// <param name="index">Índice de iteração da coleção.</param>
        public DataLoadDimensionColumnVO this[int index]
        {
            get
            {
                // An out-of-range index returns null instead of throwing.
                if (index < 0 || index >= Count)
                {
                    return null;
                }

                return _columns[index];
            }
        }

        /// <summary>
        /// Recupera um item da coleção com o nome requisitado.
        /// </summary>
        /// <param name="name">Nome do campo.</param>
        public DataLoadDimensionColumnVO this[string name]
        {
            get
            {
                for (int columnIndex = 0; columnIndex < _columns.Count; columnIndex++)
                {
                    if (_columns[columnIndex].ColumnName == name)
                    {
                        return _columns[columnIndex];
                    }
                }
                return null;
            }
        }

        /// <summary>
        /// Procura um item da coleção pelo tipo da coluna.
        /// </summary>
        /// <param name="type">Tipo da coluna.</param>
        public DataLoadDimensionColumnVO this[DataLoadColumnType type]
        {
            get
            {
                for (int columnIndex = 0; columnIndex < _columns.Count; columnIndex++)
                {
                    if (_columns[columnIndex].ColumnType == type)
                    {
                        return _columns[columnIndex];
                    }
                }
                return null;
            }
        }

        /// <summary>
        /// Níveis totais da dimensão.
        /// </summary>
        public List<int> Levels
        {
            // Gives the distinct Hierarchy values in ascending order, recomputed on every read.
            // For example, hierarchies 2, 0, 2 and 1 give [0, 1, 2].
            get
            {
                List<int> levels = new List<int>();
                for (int index = 0; index < _columns.Count; index++)
                {
                    if (!levels.Contains(_columns[index].Hierarchy))
                    {
                        levels.Add(_columns[index].Hierarchy);
                    }
                }

                levels.Sort();
                return levels;
            }
        }
        #endregion

        #region Constructor
        public DataLoadDimensionColumnCollectionVO()
        {
            _columns = new List<DataLoadDimensionColumnVO>();
        }
        #endregion

        #region IEnumerable members
        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
        #endregion

        #region IEnumerable<DataColumnVO> Members
        /// <summary>
        /// Walks the list by index through Count, so changing the collection while iterating can
        /// skip or repeat items instead of throwing.
        /// </summary>
        public IEnumerator<DataLoadDimensionColumnVO> GetEnumerator()
        {
            for (int i = 0; i < Count; i++)
            {
                yield return _columns[i];
            }
        }
        #endregion

        #region Public methods
        /// <summary>
        /// Adiciona um item a coleção.
        /// </summary>
        /// <param name="dataColumn">Item a ser adicionado.</param>
        public void Add(DataLoadDimensionColumnVO dataColumn)
        {
            _columns.Add(dataColumn);
        }

        /// <summary>
        /// Cria um novo item de coluna a partir do nome do campo.
        /// </summary>
        /// <param name="name">Nome do campo.</param>
        public DataLoadDimensionColumnVO Add(string name)
        {
            DataLoadDimensionColumnVO column = this[name];
            if (column != null)
            {
                return column;
            }

            column = new DataLoadDimensionColumnVO();
            column.ColumnName = name;
            // A column created by name alone is a Description, unlike the Attribute default set in
            // the column constructor.
            column.ColumnType = DataLoadColumnType.Description;
            _columns.Add(column);
            return column;
        }

        /// <summary>
        /// Cria um novo item de coluna a partir do nome e do tipo do campo.
        /// </summary>
        /// <param name="type">Tipo do campo.</param>
        /// <param name="name">Nome do campo.</param>
        public DataLoadDimensionColumnVO Add(DataLoadColumnType type, string name)
        {
            // When the name already exists, the given type is ignored and the existing column is
            // returned unchanged.
            DataLoadDimensionColumnVO column = this[name];
            if (column != null)
            {
                return column;
            }

            column = new DataLoadDimensionColumnVO();
            column.ColumnName = name;
            column.ColumnType = type;
            _columns.Add(column);
            return column;
        }

        /// <summary>
        /// Cria um novo item de coluna a partir do nome, tipo e hierarquia do campo.
        /// </summary>
        /// <param name="type">Tipo do campo.</param>
        /// <param name="name">Nome do campo.</param>
        /// <param name="hierarchy">Hierarquia do campo.</param>
        public DataLoadDimensionColumnVO Add(DataLoadColumnType type, string name, int hierarchy)
        {
            // When the name already exists, both the type and the hierarchy given here are
            // ignored.
            DataLoadDimensionColumnVO column = this[name];
            if (column != null)
            {
                return column;
            }

            column = new DataLoadDimensionColumnVO();
            column.ColumnName = name;
            column.Hierarchy = hierarchy;
            column.ColumnType = type;
            _columns.Add(column);
            return column;
        }

        /// <summary>
        /// Remove um item da coleção de acordo com o índice de iteração.
        /// </summary>
        /// <param name="index">Índice de iteração da coleção.</param>
        /// <returns>Valor lógico sinalizando a remoção do item.</returns>
        public bool Remove(int index)
        {
            if (index < 0 || index >= _columns.Count)
            {
                return false;
            }

            _columns.RemoveAt(index);
            return true;
        }

        /// <summary>
        /// Remove um item da coleção de acordo com o índice de coluna.
        /// </summary>
        /// <param name="name">Nome da coluna.</param>
        /// <returns>Valor lógico sinalizando a remoção do item.</returns>
        public bool Remove(string name)
        {
            // Removes only the last column with a matching name, and always returns true, even
            // when nothing was removed.
            for (int columnIndex = _columns.Count - 1; columnIndex >= 0; columnIndex--)
            {
                if (_columns[columnIndex].ColumnName == name)
                {
                    _columns.RemoveAt(columnIndex);
                    break;
                }
            }
            return true;
        }

        /// <summary>
        /// Limpa todos os itens da coleção.
        /// </summary>
        public void Clear()
        {
            _columns.Clear();
        }

        /// <summary>
        /// Filtra os campos pelo tipo do mesmo.
        /// </summary>
        /// <param name="type">Tipo do campo.</param>
        public List<DataLoadDimensionColumnVO> Filter(DataLoadColumnType type)
        {
            List<DataLoadDimensionColumnVO> columns = new List<DataLoadDimensionColumnVO>();

            for (int index = 0; index < _columns.Count; index++)
            {
                DataLoadDimensionColumnVO column = _columns[index];
                if (column.ColumnType == type)
                {
                    columns.Add(column);
                }
            }

            return columns;
        }

        /// <summary>
        /// Filtra os campos por hierarquia (nível).
        /// </summary>
        /// <param name="level">Nível (hierarquia) da dimensão.</param>
        public List<DataLoadDimensionColumnVO> Filter(int level)
        {
            List<DataLoadDimensionColumnVO> columnsPerLevel = new List<DataLoadDimensionColumnVO>();

            for (int index = 0; index < _columns.Count; index++)
            {
                DataLoadDimensionColumnVO column = _columns[index];
                if (column.Hierarchy == level)
                {
                    columnsPerLevel.Add(column);
                }
            }

            return columnsPerLevel;
        }

        /// <summary>
        /// Filtra os campos por hierarquia (nível) e tipo do campo.
        /// </summary>
        /// <param name="level">Nível (hierarquia) da dimensão.</param>
        /// <param name="type">Tipo do campo.</param>
        public List<DataLoadDimensionColumnVO> Filter(int level, DataLoadColumnType type)
        {
            List<DataLoadDimensionColumnVO> columnsPerLevel = new List<DataLoadDimensionColumnVO>();

            for (int index = 0; index < _columns.Count; index++)
            {
                DataLoadDimensionColumnVO column = _columns[index];
                if (column.Hierarchy == level && column.ColumnType == type)
                {
                    columnsPerLevel.Add(column);
                }
            }

            return columnsPerLevel;
        }

        /// <summary>
        /// Fornecendo a dimensão e origem dos dados, localiza os atributos e seus devidos níveis
        /// </summary>
        public Dictionary<Int32, List<string>> FindAttributePerLevel()
        {
            Dictionary<Int32, List<string>> columnsPerLevel = new Dictionary<Int32, List<string>>();

            foreach (int level in Levels)
            {
                // Levels is already distinct, so this check never fails.
                if (!columnsPerLevel.ContainsKey(level))
                {
                    List<DataLoadDimensionColumnVO> columns = Filter(level, DataLoadColumnType.Attribute);

                    List<string> attributeColsNames = new List<string>();

                    foreach (DataLoadDimensionColumnVO column in columns)
                    {
                        attributeColsNames.Add(String.Format("{0}|{1}", column.ColumnName, column.DestinationColumn));
                    }

                    columnsPerLevel.Add(level, attributeColsNames);
                }
            }

            return columnsPerLevel;
        }

        /// <summary>
        /// Localiza um atributo a partir da coluna de destino do atributo de agrupamento.
        /// </summary>
        /// <param name="id">Identificador do atributo no destino.</param>
        public DataLoadDimensionColumnVO FindByAttributeId(string id)
        {
            foreach (DataLoadDimensionColumnVO column in _columns)
            {
                if (column.DestinationColumn == id)
                {
                    return column;
                }
            }

            return null;
        }
        #endregion
    }
}
