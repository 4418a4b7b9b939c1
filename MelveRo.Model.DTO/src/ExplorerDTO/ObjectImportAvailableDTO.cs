/*
 * Result holding the list of names available for import; the field has no initializer, so the list
 * stays null until set.
 */
using System;
using System.Collections.Generic;

namespace MelveRo.Model.DTO.ExplorerDTO
{
    public class ObjectImportAvailableDTO
    {
        #region Campos
        private List<String> _avaliableNames;
        #endregion

        #region Propriedades Públicas
        public List<String> AvaliableNames
        {
            get { return this._avaliableNames; }
            set { this._avaliableNames = value; }
        }
        #endregion
    }
}
