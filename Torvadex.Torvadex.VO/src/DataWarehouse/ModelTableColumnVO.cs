using Torvadex.Torvadex.VO.DataLoad;
using System;

namespace Torvadex.Torvadex.VO.DataWarehouse
{
    /// <summary>
    /// Coluna para tabela.
    /// </summary>
    [Serializable]
    public class ModelTableColumnVO
    {
        #region Properties
        /// <summary>
        /// Código da coluna.
        /// </summary>
        public int Code
        {
            get;
            set;
        }

        /// <summary>
        /// Código da tabela.
        /// </summary>
        public int ModelTableCode
        {
            get;
            set;
        }

        /// <summary>
        /// Origem da coluna.
        /// </summary>
        public string Source
        {
            get;
            set;
        }

        /// <summary>
        /// Nome da coluna na tabela do modelo.
        /// </summary>
        public string Name
        {
            get;
            set;
        }

        /// <summary>
        /// Tipo da coluna.
        /// </summary>
        public ModelTableColumnType Type
        {
            get;
            set;
        }

        /// <summary>
        /// Tamanho físico da coluna (bytes).
        /// </summary>
        public int Size
        {
            get;
            set;
        }

        /// <summary>
        /// Precisão da coluna (utilizado para decimal e inteiros).
        /// </summary>
        public int Precision
        {
            get;
            set;
        }

        /// <summary>
        /// Indica se a coluna é a chave primária da tabela.
        /// </summary>
        public bool IsPrimaryKey
        {
            get;
            set;
        }

        /// <summary>
        /// Indica se a coluna é única na tabela.
        /// </summary>
        public bool IsUnique
        {
            get;
            set;
        }

        /// <summary>
        /// Indica se a coluna é nulável.
        /// </summary>
        public bool IsNullable
        {
            get;
            set;
        }

        /// <summary>
        /// Indica se a coluna é visível.
        /// </summary>
        public bool IsVisible
        {
            get;
            set;
        }

        /// <summary>
        /// Indica se a coluna é a chave de identidade da tabela.
        /// </summary>
        public bool IsIdentity
        {
            get;
            set;
        }
        #endregion

        #region Constructor
        public ModelTableColumnVO()
        {
            // Columns start out visible, so only an explicit assignment hides one.
            IsVisible = true;
        }
        #endregion

        #region Methods
        /// <summary>
        /// Maps the model column type onto the data load type. An identity column always maps to
        /// Identity, whatever its Type, so this check must stay ahead of the switch.
        /// </summary>
        public DataLoadColumnDataType GetDataLoadColumnType()
        {
            if (IsIdentity)
            {
                return DataLoadColumnDataType.Identity;
            }

            // Text is the fallback, so any Type that is not listed below yields Text.
            DataLoadColumnDataType columnType = DataLoadColumnDataType.Text;
            switch (Type)
            {
                case ModelTableColumnType.Decimal:
                    columnType = DataLoadColumnDataType.Decimal;
                    break;
                case ModelTableColumnType.Integer:
                    columnType = DataLoadColumnDataType.Integer;
                    break;
                case ModelTableColumnType.Date:
                    columnType = DataLoadColumnDataType.Date;
                    break;
                // Time and DateTime both collapse to Date, so the data load side cannot tell a
                // time-only column from a full date.
                case ModelTableColumnType.Time:
                    columnType = DataLoadColumnDataType.Date;
                    break;
                case ModelTableColumnType.DateTime:
                    columnType = DataLoadColumnDataType.Date;
                    break;
                case ModelTableColumnType.Text:
                    columnType = DataLoadColumnDataType.Text;
                    break;
            }

            return columnType;
        }
        #endregion
    }
}
