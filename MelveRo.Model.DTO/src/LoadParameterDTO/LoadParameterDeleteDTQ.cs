/*
 * Query identifying one load parameter by a long code stored in a private field, with no
 * validation.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;

namespace MelveRo.Model.DTO.LoadParameterDTO
{
    public class LoadParameterDeleteDTQ : QueryDTO
    {
        #region Fields

        private long _loadParameterCode;

        #endregion Fields

        #region Public Properties

        /// <summary>
        /// Reads 0 until it is set.
        /// </summary>
        public long LoadParameterCode
        {
            get
            {
                return this._loadParameterCode;
            }

            set
            {
                this._loadParameterCode = value;
            }
        }

        #endregion Public Properties
    }
}
