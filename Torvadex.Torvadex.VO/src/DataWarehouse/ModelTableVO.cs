using System;

namespace Torvadex.Torvadex.VO.DataWarehouse
{
    /// <summary>
    /// Tabela do modelo.
    /// </summary>
    [Serializable]
    public class ModelTableVO
    {
        #region Properties
        /// <summary>
        /// Código da tabela.
        /// </summary>
        public int Code
        {
            get;
            set;
        }

        /// <summary>
        /// Código do modelo.
        /// </summary>
        public int ModelCode
        {
            get;
            set;
        }

        /// <summary>
        /// Origem da tabela.
        /// </summary>
        public string Source
        {
            get;
            set;
        }

        /// <summary>
        /// Descrição que identifica a tabela na interface.
        /// </summary>
        public string Description
        {
            get;
            set;
        }

        /// <summary>
        /// Nome da tabela na base do moddelo.
        /// </summary>
        public string Name
        {
            get;
            set;
        }

        /// <summary>
        /// Lista de colunas que compoem a tabela.
        /// </summary>
        public ModelTableColumnCollectionVO Columns
        {
            get;
            set;
        }
        #endregion

        #region Constructor
        public ModelTableVO()
        {
            // Columns is created here, so a new table can be filled at once without a null check.
            Columns = new ModelTableColumnCollectionVO();
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Verifica se a origem é uma tabela de dados.
        /// </summary>
        /// <returns>Valor booleano que indica se a tabela está vinculada a uma tabela de dados.</returns>
        public bool IsSourceDataTable()
        {
            // True only when Source carries the "DT_" prefix. It throws when Source is null,
            // because GetSourceDataTable dereferences it.
            return !String.IsNullOrEmpty(GetSourceDataTable());
        }

        /// <summary>
        /// Recupera o código da tabela de dados de origem.
        /// </summary>
        /// <returns>Código da tabela de dados de origem ou vazio caso a tabela não possua origem em tabela de dados.</returns>
        public string GetSourceDataTable()
        {
            // The prefix is case-sensitive and is removed from the result: "DT_42" yields "42",
            // and "dt_42" yields an empty string.
            string sourceDataTablePrefix = "DT_";
            if (!Source.StartsWith(sourceDataTablePrefix))
            {
                return String.Empty;
            }

            // When Source is exactly "DT_", this returns an empty string, so IsSourceDataTable
            // reports false.
            return Source.Substring(sourceDataTablePrefix.Length);
        }
        #endregion
    }
}
