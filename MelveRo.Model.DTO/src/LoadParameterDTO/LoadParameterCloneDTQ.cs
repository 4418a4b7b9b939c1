/*
 * Query giving the load parameter to copy by its long code, plus a name string for the copy. Both
 * properties simply read and write private fields without checks, so null or empty names pass
 * through unchanged.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;

namespace MelveRo.Model.DTO.LoadParameterDTO
{
    public class LoadParameterCloneDTQ : QueryDTO
    {
        #region Fields

        private long _loadParameterCode;

        private string _name;

        #endregion Fields

        #region Public Properties

        /// <summary>
        /// Holds 0 until assigned.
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

        public string Name
        {
            get
            {
                return this._name;
            }

            set
            {
                this._name = value;
            }
        }

        #endregion Public Properties
    }
}
