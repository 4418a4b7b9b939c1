using System;
using Torvadex.Torvadex.VO.Administration;

namespace Torvadex.Torvadex.VO.Analysis
{
    /// <summary>
    /// Representa o objeto de transferncia de dados da atualizao do cubo ( CubeUpdateValueVO )
    /// </summary>
    [ Serializable()]
    public class CubeUpdateValueVO
    {
        #region Atributes

        /// <summary>
        /// Operator and value of one change; nothing here applies them.
        /// </summary>
        private CubeUpdateValueOperatorType _operator;
        private decimal _value;

        #endregion

        #region Properties

        /// <summary>
        /// Tipo de operao
        /// </summary>
        public CubeUpdateValueOperatorType Operator
        {
            get { return this._operator; }
            set { this._operator = value; }
        }

        /// <summary>
        /// Valor da atualizao
        /// </summary>
        public decimal Value
        {
            get { return this._value; }
            set { this._value = value; }
        }

        #endregion

        #region Constructor

        /// <summary>
        /// Inicializa uma nova instncia do valor de atualizao do cubo ( CubeUpdateValueVO )
        /// </summary>
        public CubeUpdateValueVO()
        {
        }

        #endregion
    }
}
