using System;
using System.Collections.Generic;
using Torvadex.Torvadex.VO.Administration;

namespace Torvadex.Torvadex.VO.Analysis
{
    /// <summary>
    /// Coleo de Atualizaes do cubo
    /// </summary>
    [Serializable()]
    public class CubeUpdateCollectionVO
    {
        #region Properties

        /// <summary>
        /// Lista de Atualizaes do cubo
        /// </summary>
        private List<CubeUpdateVO> CubeUpdates
        {
            get { return this._cubeUpdates; }
            set { this._cubeUpdates = value; }
        }

        /// <summary>
        /// Conta as atualizaes do cubo na coleo
        /// </summary>
        public int Count
        {
            get { return this._cubeUpdates.Count; }
        }

        #endregion

        #region Atributes

        /// <summary>
        /// Each entry holds a distinct context; Add merges updates with the same context.
        /// </summary>
        List<CubeUpdateVO> _cubeUpdates = new List<CubeUpdateVO>();

        #endregion

        #region Constructor

        /// <summary>
        /// Inicializa uma nova instncia da coleo de atualizaes do cubo (CubeUpdateCollectionVO)
        /// </summary>
        public CubeUpdateCollectionVO()
        {
        }

        #endregion

        #region Methods

        /// <summary>
        /// Equal context means the same keys with the same value sets, order ignored; each value is
        /// looked up with List.Contains.
        /// </summary>
        public static bool IsSameContext(CubeUpdateVO cubeUpdateBase, CubeUpdateVO cubeUpdateCompare)
        {
            // Verifica se o contexto da 1 atualizao  unico
            if (cubeUpdateBase.CountContext != cubeUpdateCompare.CountContext)
                return false;

            // Key count is already equal, so checking every base key in the other update covers
            // both sides; a missing key gives an empty list and fails on count.
            for (int i = 0; i < cubeUpdateBase.CountContext; i++)
            {
                string key = cubeUpdateBase.GetContextKey(i);

                List<string> values = cubeUpdateBase.GetContextValues(key);
                List<string> valuesRequest = cubeUpdateCompare.GetContextValues(key);

                // Verifica se a contagem dos elementos so iguais
                if (values.Count != valuesRequest.Count)
                    return false;

                foreach (string value in values)
                {
                    // Verifica se o valor foi encontrado
                    if (!valuesRequest.Contains(value))
                        return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Adiciona uma atualizao de cubo ( CubeUpdateVO ) coleo
        /// </summary>
        /// <param name="cubeUpdate">Atualizao do cubo</param>
        public void Add(CubeUpdateVO cubeUpdate)
        {
            // Only the first entry with the same context is used.
            CubeUpdateVO cubeUpdateSameContext = null;

            foreach (CubeUpdateVO cubeUpdateCompare in this.CubeUpdates)
            {
                if (CubeUpdateCollectionVO.IsSameContext(cubeUpdateCompare, cubeUpdate))
                {
                    cubeUpdateSameContext = cubeUpdateCompare;
                    break;
                }
            }

            // Verifica se o contexto o mesmo
            if (cubeUpdateSameContext == null)
            {
                this.CubeUpdates.Add(cubeUpdate);
                return;
            }

            // Changes go through AddChange, so a value key already present keeps its slot but
            // takes the new operator and value.
            for (int iChange = 0; iChange < cubeUpdate.CountChanges; iChange++)
            {
                string key = cubeUpdate.GetChangeKey(iChange);
                int countChanges = cubeUpdate.GetCountChangeValues(key);
                for (int iValue = 0; iValue < countChanges; iValue++)
                {
                    string valueKey = cubeUpdate.GetChangeValueKey(key, iValue);
                    CubeUpdateValueVO cubeUpdateValue = cubeUpdate.GetCubeUpdateValue(key, valueKey);

                    cubeUpdateSameContext.AddChange(key, valueKey, cubeUpdateValue.Operator, cubeUpdateValue.Value);
                }
            }
        }

        /// <summary>
        /// Obtm uma atualizao de cubo identificado pelo seu contexto
        /// </summary>
        /// <param name="cubeUpdate">Atualizao do cubo</param>
        /// <returns>Atualizao de cubo encontrada</returns>
        public CubeUpdateVO GetCubeUpdateSameContext(CubeUpdateVO cubeUpdate)
        {
            foreach (CubeUpdateVO cubeUpdateSameContext in this.CubeUpdates)
            {
                if (CubeUpdateCollectionVO.IsSameContext(cubeUpdateSameContext, cubeUpdate))
                {
                    return cubeUpdateSameContext;
                }
            }

            return null;
        }

        /// <summary>
        /// Limpa as atualizaes do cubo
        /// </summary>
        public void Clear()
        {
            this._cubeUpdates.Clear();
        }

        /// <summary>
        /// Remove uma atualizao de cubo na coleo na posio informada
        /// </summary>
        /// <param name="index">Posio</param>
        public void RemoveAt(int index)
        {
            this.CubeUpdates.RemoveAt(index);
        }

        /// <summary>
        /// Obtm a atualizao de cubo A posio informada
        /// </summary>
        /// <param name="index">Posio</param>
        /// <returns>Atualizao de cubo na posio informada</returns>
        public CubeUpdateVO GetCubeUpdate(int index)
        {
            return this.CubeUpdates[index];
        }

        #endregion
    }
}
