/*
 * Request to set one object's description, with a flag that also covers the external source.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;
using System;

namespace MelveRo.Model.DTO.ExplorerDTO
{
    public class ObjectUpdateDescriptionDTQ : QueryDTO
    {
        #region Campos
        private Int64 _objectCode;
        private String _description;
        #endregion

        #region Propriedades Públicas
        public Int64 ObjectCode
        {
            get { return this._objectCode; }
            set { this._objectCode = value; }
        }

        public String Description
        {
            get { return this._description; }
            set { this._description = value; }
        }
       
        /// <summary>
        /// Defaults to true through the constructor rather than through an initializer.
        /// </summary>
        public Boolean UpdateDescriptionExternalSource { get; set; }

        #endregion

        /// <summary>
        /// Turns the external-source update on, so a caller must set it to false explicitly to skip
        /// it, just as ObjectRenameDTQ does for renames.
        /// </summary>
        public ObjectUpdateDescriptionDTQ()
        {
            UpdateDescriptionExternalSource = true;
        }

    }
}
