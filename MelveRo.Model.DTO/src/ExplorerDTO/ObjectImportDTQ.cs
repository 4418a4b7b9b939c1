/*
 * Import request made of the raw bytes to import, a selection of string entries, and a list of
 * object codes.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;
using System;
using System.Collections.Generic;

namespace MelveRo.Model.DTO.ExplorerDTO
{
    public class ObjectImportDTQ : QueryDTO
    {
        #region Campos
        /// <summary>
        /// None of the three fields has an initializer, so each starts null until a caller assigns
        /// it.
        /// </summary>
        private Byte[] _data;
        private List<String> _selection;
        /// <summary>
        /// The list elements are nullable, so the list can hold null entries mixed in with the
        /// codes.
        /// </summary>
        private List<Int64?> _objectCodes;
        #endregion

        #region Propriedades Públicas
        public Byte[] Data
        {
            get { return this._data; }
            set { this._data = value; }
        }

        public List<String> Selection
        {
            get { return this._selection; }
            set { this._selection = value; }
        }

        public List<Int64?> ObjectCodes
        {
            get { return this._objectCodes; }
            set { this._objectCodes = value; }
        }
        #endregion
    }
}
